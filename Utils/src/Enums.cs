/*
 * Declares the enums and the COM interface this namespace hands to native code. Their explicit
 * numbers, and the order of the interface methods, are what the native side receives. So changing
 * a value or reordering members changes behaviour even though the C# still compiles.
 */
namespace Utils {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal enum AllocMethod { HGlobal, CoTaskMem };

    /// <summary>
    /// With InterfaceIsIUnknown, each method maps by position to a slot after the IUnknown methods,
    /// so methods must not be reordered or inserted.
    /// </summary>
    [ComImport]
    [Guid("3D8B0590-F691-11d2-8EA9-006097DF5BD4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    interface IAsyncOperation
    {
        void SetAsyncMode([In] int fDoOpAsync);
        void GetAsyncMode(out int pfIsOpAsync);
        void StartOperation([In] IBindCtx pbcReserved);
        void InOperation(out int pfInAsyncOp);
        void EndOperation([In] int hResult, [In] IBindCtx pbcReserved, [In] UInt32 dwEffects);
    };

    internal enum RevocationCheckFlags {
        None = 0,
        WholeChain,
    };

    /// <summary>
    /// These are consecutive values rather than bits, so exactly one is chosen and they are not
    /// combined.
    /// </summary>
    internal enum StateAction {
            Ignore = 0x00000000,
            Verify = 0x00000001,
            Close = 0x00000002,
            AutoCache = 0x00000003,
            AutoCacheFlush = 0x00000004
    }

    /// <summary>
    /// Flags allows OR-ing rights, e.g. SUSPEND_RESUME | GET_CONTEXT gives 0x000A.
    /// </summary>
    [Flags]
    public enum ThreadAccess : int
    {
        TERMINATE = (0x0001),
        SUSPEND_RESUME = (0x0002),
        GET_CONTEXT = (0x0008),
        SET_CONTEXT = (0x0010),
        SET_INFORMATION = (0x0020),
        QUERY_INFORMATION = (0x0040),
        SET_THREAD_TOKEN = (0x0080),
        IMPERSONATE = (0x0100),
        DIRECT_IMPERSONATION = (0x0200)
    }

    /// <summary>
    /// Without [Flags], OR-ed combinations still pass through a cast but print as plain numbers.
    /// </summary>
    internal enum TrustProviderFlags {
        UseIE4Trust = 0x00000001,
        NoIE4Chain = 0x00000002,
        NoPolicyUsage = 0x00000004,
        RevocationCheckNone = 0x00000010,
        RevocationCheckEndCert = 0x00000020,
        RevocationCheckChain = 0x00000040,
        RecovationCheckChainExcludeRoot = 0x00000080,
        Safer = 0x00000100,
        HashOnly = 0x00000200,
        UseDefaultOSVerCheck = 0x00000400,
        LifetimeSigning = 0x00000800
    }

    internal enum UIContext {
        Execute = 0,
        Install,
    };

    /// <summary>
    /// Numbering starts at 1, so NoUI is 2 and NoGood is 4, while default(UiChoice) is 0 and
    /// matches no member.
    /// </summary>
    internal enum UiChoice {
        All = 1,
        NoUI,
        NoBad,
        NoGood,
    };

    /// <summary>
    /// Numbering starts at 1, so Cert is 5, and an unset field (0) matches no member.
    /// </summary>
    internal enum UnionChoice {
        File = 1,
        Catalog,
        Blob,
        Signer,
        Cert,
    };
};
