// Stand-in for the native engine's offline messages, attachments, user tokens and certificates (see
// PttComClass.cs): they come with their own issue. Until then the client's calls fail; it makes
// them only from the message, token and certificate windows.
using System;

namespace SPttComLib
{
    public partial class PttComClass
    {
        private static Exception NotYet()
        {
            return new NotImplementedException("Offline messages and tokens are not in the engine stand-in yet.");
        }

        public PttOffMsgBox MsgBox
        {
            get { throw NotYet(); }
        }

        public void SendMsg(Array aMtList, DateTime aExpirationTimeStamp, string aText, Array aAttachmentList, Array aAttFWList)
        {
            throw NotYet();
        }

        public void DeleteMsg(Array aMsgIds)
        {
            throw NotYet();
        }

        public void DeleteUnsendMsg(Array aMsgIds)
        {
            throw NotYet();
        }

        public void VerifyMsgSignature(uint aMsgId)
        {
            throw NotYet();
        }

        public void GetCertificateByMsgId(uint aMsgId, bool aFillCertPath)
        {
            throw NotYet();
        }

        public void GetCertificateByRID(EReservedCertificateID aRID, bool aFillCertPath)
        {
            throw NotYet();
        }

        public void GenerateToken()
        {
            throw NotYet();
        }

        public void ImportToken(string aSrcPath)
        {
            throw NotYet();
        }

        public void CancelTokenInit()
        {
            throw NotYet();
        }

        public void ExportToken(string aDestPath)
        {
            throw NotYet();
        }

        public void SetTokenPassword(string aPswd)
        {
            throw NotYet();
        }

        public void DeleteToken()
        {
            throw NotYet();
        }

        public void SetTokenPin(string aPin)
        {
            throw NotYet();
        }

        public void FindHwToken()
        {
            throw NotYet();
        }
    }
}
