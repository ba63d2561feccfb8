// Stand-in for the native engine's offline messages and their attachments (see PttComClass.cs),
// kept in the server folder:
//   messages.txt                          the last id the server gave (messages, attachments)
//   users/<address>/messages/<id>.txt     a message in the user's box, received or sent
//   users/<address>/files/<id>            the bytes of an attachment in the user's box
//   users/<address>/files/upload-<id>     an attachment being uploaded
// Sending puts the message into the unsent box, one per recipient, while its attachments upload
// into the sender's files; then it goes into each recipient's inbox with a copy of the files, and
// once per recipient into the sender's sent box, whose copies share the sender's files. It is
// signed with the sender's token (PttComClass.Tokens.cs). Every tick a client takes the new
// messages of its inbox (OnNewMsg; they are then delivered in both boxes), reports its sent
// messages delivered or read (OnMsgChanged) and deletes its messages that have expired; at login
// it loads its box (OnMsgLoaded). Attachments move a chunk per tick, up or down.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace SPttComLib
{
    public partial class PttComClass
    {
        private const string MessageIdsHeader = "# Stands in for the server's ids: the last one given to a message or an attachment.";
        private const string MessageHeader = "# Stands in for a message in this user's box at the server (text in base64, times in UTC, attN=id|size|name); the engine stand-in writes it.";
        // What an attachment moves per tick (a second), up or down.
        private const int ChunkBytes = 512 * 1024;
        // The engine's own ids, for what the server does not hold (unsent messages, uploads,
        // messages that could not be sent), lie above the server's.
        private const uint FirstLocalId = 0x80000000;

        private PttOffMsgBoxClass _box;
        // The login the box belongs to (_generation), and whether it has been loaded for it.
        private int _boxGeneration = -1;
        private bool _boxLoaded;
        private uint _nextLocalId = FirstLocalId;
        // The attachments of the box's messages by id; messages that share a file share the object.
        private readonly Dictionary<uint, PttAttachmentClass> _attachments = new Dictionary<uint, PttAttachmentClass>();
        private readonly List<Transfer> _transfers = new List<Transfer>();
        private readonly List<Outgoing> _outgoing = new List<Outgoing>();

        /// <summary>
        /// An attachment on its way up (into the sender's files) or down (into a file of the
        /// client's choice).
        /// </summary>
        private sealed class Transfer
        {
            public PttAttachmentClass Attachment;
            public Outgoing Outgoing;
            public string Source;
            public string Target;
            public Stream From;
            public Stream To;
            public long Done;

            public bool Upload
            {
                get { return Outgoing != null; }
            }

            public void Close()
            {
                if (From != null)
                    From.Dispose();
                if (To != null)
                    To.Dispose();
                From = To = null;
            }
        }

        /// <summary>
        /// A message sent and not yet delivered: its unsent copies, one per recipient, and its
        /// attachments, uploaded and forwarded.
        /// </summary>
        private sealed class Outgoing
        {
            public uint ContentId;
            public string Text;
            public DateTime? Expires;
            public readonly List<PttOffMsgClass> Unsent = new List<PttOffMsgClass>();
            public readonly List<PttAttachmentClass> Uploads = new List<PttAttachmentClass>();
            public readonly List<PttAttachmentClass> Forwarded = new List<PttAttachmentClass>();
            // The files in the sender's box once uploaded: id, name, size; null until then.
            public List<Tuple<uint, string, long>> Files;
        }

        public PttOffMsgBox MsgBox
        {
            get
            {
                SyncBox();
                return Box;
            }
        }

        private PttOffMsgBoxClass Box
        {
            get { return _box ?? (_box = new PttOffMsgBoxClass(this)); }
        }

        #region Box

        /// <summary>
        /// Keeps the box to the login: a new login (or none) drops what the engine held for the
        /// last, and a user logged in gets the box loaded from the server.
        /// </summary>
        internal void SyncBox()
        {
            if (_boxGeneration != _generation)
            {
                foreach (var transfer in _transfers)
                {
                    transfer.Close();
                    if (transfer.Upload)
                        TryDelete(transfer.Target);
                }
                _transfers.Clear();
                _outgoing.Clear();
                _attachments.Clear();
                Box.Messages.Clear();
                Box.Unsent.Clear();
                ResetToken();
                _boxGeneration = _generation;
                _boxLoaded = false;
            }
            if (!_boxLoaded && _step == LoginStep.LoggedIn)
                LoadBox();
        }

        /// <summary>
        /// Loads the user's box at login: messages that expired meanwhile are deleted, those
        /// received meanwhile are delivered now (first time loaded), and each is reported with
        /// OnMsgLoaded, the last report with none left and no message. Then the user's token is
        /// looked for.
        /// </summary>
        private void LoadBox()
        {
            var loaded = new List<PttOffMsgClass>();
            var firstTime = new HashSet<uint>();
            try
            {
                _server.Locked(() =>
                {
                    foreach (var id in StoredIds())
                    {
                        var msg = ReadMessage(id);
                        if (msg == null)
                            continue;
                        if (msg.Type == EOffMsgType.eOffMsgInbox && !msg.IsDeliveryTimeSet && !Expired(msg))
                        {
                            MarkDelivered(msg);
                            firstTime.Add(id);
                        }
                        loaded.Add(msg);
                    }
                    return true;
                });
            }
            catch (IOException)
            {
                // The server is away; the next tick tries again.
                return;
            }
            _boxLoaded = true;
            Box.Messages.AddRange(loaded);
            try
            {
                RemoveMessages(loaded.Where(Expired).ToList());
            }
            catch (IOException)
            {
                // Their files go with the next tick's expiry.
            }
            var messages = Box.Messages.ToList();
            var total = messages.Count;
            for (var i = 0; i < total; i++)
            {
                var msg = messages[i];
                var remain = total - i;
                var first = firstTime.Contains(msg.MsgId);
                Post(() => OnMsgLoaded?.Invoke(msg, remain, total, first));
            }
            Post(() => OnMsgLoaded?.Invoke(null, 0, total, false));
            StartToken();
        }

        /// <summary>
        /// Each tick while logged in: new messages, sent messages delivered or read, expired
        /// messages, attachments in transfer and messages whose attachments are all up.
        /// </summary>
        private void PollMessages()
        {
            SyncBox();
            if (_step != LoginStep.LoggedIn || !_boxLoaded)
                return;
            try
            {
                TakeNewMessages();
                ExpireMessages();
                MoveAttachments();
                foreach (var outgoing in _outgoing.ToList())
                {
                    if (outgoing.Uploads.All(att => att.State == EAttachmentState.eUploadCompleteAS || att.State == EAttachmentState.eUploadCanceledAS))
                        Deliver(outgoing);
                }
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                // The server is away: the next tick's PollServer finds it lost.
            }
        }

        /// <summary>
        /// What other clients put into or changed in the user's box since the last tick: new
        /// messages (a received one is delivered now and reported with OnNewMsg), sent messages
        /// the recipient's client has delivered or read, messages gone.
        /// </summary>
        private void TakeNewMessages()
        {
            var arrived = new List<PttOffMsgClass>();
            var changed = new List<Tuple<PttOffMsgClass, EOffMsgStatus>>();
            var gone = new List<PttOffMsgClass>();
            _server.Locked(() =>
            {
                var stored = new HashSet<uint>(StoredIds());
                var known = new HashSet<uint>(Box.Messages.Where(msg => msg.OnServer).Select(msg => msg.MsgId));
                foreach (var id in stored.Where(id => !known.Contains(id)).OrderBy(id => id))
                {
                    var msg = ReadMessage(id);
                    if (msg == null)
                        continue;
                    if (msg.Type == EOffMsgType.eOffMsgInbox && !msg.IsDeliveryTimeSet)
                        MarkDelivered(msg);
                    arrived.Add(msg);
                }
                foreach (var msg in Box.Messages.Where(msg => msg.OnServer))
                {
                    if (!stored.Contains(msg.MsgId))
                    {
                        gone.Add(msg);
                        continue;
                    }
                    if (msg.Type != EOffMsgType.eOffMsgOutbox || msg.IsReadTimeSet)
                        continue;
                    var wasDelivered = msg.IsDeliveryTimeSet;
                    ApplyTimes(msg, _server.Read(MessageFile(_address, msg.MsgId)));
                    if (msg.IsReadTimeSet)
                        changed.Add(Tuple.Create(msg, EOffMsgStatus.eNotifyRead));
                    else if (msg.IsDeliveryTimeSet && !wasDelivered)
                        changed.Add(Tuple.Create(msg, EOffMsgStatus.eNotifyDelivery));
                }
                return true;
            });
            foreach (var msg in gone)
                Box.Messages.Remove(msg);
            if (gone.Count > 0)
            {
                var ids = gone.Select(msg => msg.MsgId).ToArray();
                Post(() => OnMsgDeleted?.Invoke(ids, EDeleteOffMsgCnfResult.eOkDMCR, EDeleteOffMsgCnfCause.eUnknownDMCC));
            }
            Box.Messages.AddRange(arrived);
            Box.Messages.Sort((a, b) => a.MsgId.CompareTo(b.MsgId));
            foreach (var msg in arrived)
            {
                // A sent one comes from another client logged in as this user.
                if (msg.Type == EOffMsgType.eOffMsgInbox)
                    Post(() => OnNewMsg?.Invoke(msg));
                else
                    Post(() => OnMsgChanged?.Invoke(msg, EOffMsgStatus.eOffMsgStatusNone));
            }
            foreach (var change in changed)
                Post(() => OnMsgChanged?.Invoke(change.Item1, change.Item2));
        }

        private void ExpireMessages()
        {
            var expired = Box.Messages.Where(Expired).ToList();
            if (expired.Count == 0)
                return;
            RemoveMessages(expired);
            var ids = expired.Select(msg => msg.MsgId).ToArray();
            Post(() => OnMsgDeleted?.Invoke(ids, EDeleteOffMsgCnfResult.eExpiredOnServerDMCR, EDeleteOffMsgCnfCause.eUnknownDMCC));
        }

        private static bool Expired(PttOffMsgClass msg)
        {
            return msg.IsExpirationTimeSet && msg.ExpirationTime <= DateTime.UtcNow;
        }

        /// <summary>
        /// Takes messages out of the box and, for those the server holds, their files: the
        /// message's own and each attachment no other message of the box still has.
        /// </summary>
        private void RemoveMessages(List<PttOffMsgClass> messages)
        {
            foreach (var msg in messages)
                Box.Messages.Remove(msg);
            var kept = new HashSet<uint>(Box.Messages.Where(msg => msg.OnServer).SelectMany(msg => msg.Attachments).Select(att => att.Id));
            var unused = messages.Where(msg => msg.OnServer).SelectMany(msg => msg.Attachments).Select(att => att.Id)
                .Where(id => !kept.Contains(id)).Distinct().ToList();
            foreach (var id in unused)
            {
                var transfer = _transfers.Find(t => !t.Upload && t.Attachment.Id == id);
                if (transfer != null)
                    CancelDownload(transfer);
                _attachments.Remove(id);
            }
            _server.Locked(() =>
            {
                foreach (var msg in messages.Where(msg => msg.OnServer))
                    File.Delete(MessageFile(_address, msg.MsgId));
                foreach (var id in unused)
                    File.Delete(AttachmentFile(_address, id));
                return true;
            });
        }

        private PttOffMsgClass FindMessage(uint msgId)
        {
            return Box.Messages.Find(msg => msg.MsgId == msgId);
        }

        internal void SetMsgRead(uint msgId)
        {
            SyncBox();
            var msg = FindMessage(msgId);
            if (msg == null || msg.Type != EOffMsgType.eOffMsgInbox || msg.IsReadTimeSet)
                return;
            var now = DateTime.UtcNow;
            try
            {
                _server.Locked(() =>
                {
                    SetTime(_address, msg.MsgId, "read", now);
                    SetTime(msg.FromAddr, msg.Peer, "read", now);
                    return true;
                });
            }
            catch (IOException)
            {
                return;
            }
            msg.ReadTime = now;
            msg.IsReadTimeSet = true;
            Post(() => OnMsgChanged?.Invoke(msg, EOffMsgStatus.eNotifyRead));
        }

        /// <summary>
        /// A received message reaches the user's client: its time of delivery goes into both
        /// copies, so that the sender's client reports it.
        /// </summary>
        private void MarkDelivered(PttOffMsgClass msg)
        {
            var now = DateTime.UtcNow;
            SetTime(_address, msg.MsgId, "delivered", now);
            SetTime(msg.FromAddr, msg.Peer, "delivered", now);
            msg.DeliveryTime = now;
            msg.IsDeliveryTimeSet = true;
        }

        /// <summary>
        /// Sets a time in a stored message, if it is still there.
        /// </summary>
        private void SetTime(string address, uint msgId, string key, DateTime time)
        {
            _server.Update(MessageFile(address, msgId), MessageHeader, values =>
            {
                if (values.Count > 0)
                    values[key] = time.ToString("o", CultureInfo.InvariantCulture);
            });
        }

        public void DeleteMsg(Array aMsgIds)
        {
            SyncBox();
            var ids = aMsgIds.Cast<uint>().ToArray();
            var messages = ids.Select(FindMessage).Where(msg => msg != null).ToList();
            var result = EDeleteOffMsgCnfResult.eOkDMCR;
            var cause = EDeleteOffMsgCnfCause.eUnknownDMCC;
            if (messages.Count < ids.Length)
            {
                result = EDeleteOffMsgCnfResult.eFailedDMCR;
                cause = EDeleteOffMsgCnfCause.eWrongIdDMCC;
            }
            try
            {
                RemoveMessages(messages);
            }
            catch (IOException)
            {
                result = EDeleteOffMsgCnfResult.eFailedDMCR;
                cause = EDeleteOffMsgCnfCause.eUnableToDeleteDMCC;
            }
            Post(() => OnMsgDeleted?.Invoke(ids, result, cause));
        }

        /// <summary>
        /// aMsgIds: the client gives the content ids of the unsent messages (one row stands for
        /// all recipients of a message); the messages' own ids are taken as well.
        /// </summary>
        public void DeleteUnsendMsg(Array aMsgIds)
        {
            SyncBox();
            var ids = new HashSet<uint>(aMsgIds.Cast<uint>());
            var deleted = Box.Unsent.Where(msg => ids.Contains(msg.ContentId) || ids.Contains(msg.MsgId)).ToList();
            foreach (var msg in deleted)
            {
                Box.Unsent.Remove(msg);
                var outgoing = _outgoing.Find(o => o.Unsent.Contains(msg));
                outgoing?.Unsent.Remove(msg);
                if (outgoing != null && outgoing.Unsent.Count == 0)
                {
                    _outgoing.Remove(outgoing);
                    foreach (var transfer in _transfers.Where(t => t.Outgoing == outgoing).ToList())
                    {
                        transfer.Close();
                        _transfers.Remove(transfer);
                    }
                    foreach (var att in outgoing.Uploads)
                        TryDelete(UploadFile(att.Id));
                }
                var msgId = msg.MsgId;
                Post(() => OnUnsendRemoveMsg?.Invoke(msgId));
            }
            var result = deleted.Count > 0 ? EDeleteOffMsgCnfResult.eOkDMCR : EDeleteOffMsgCnfResult.eFailedDMCR;
            var cause = deleted.Count > 0 ? EDeleteOffMsgCnfCause.eUnknownDMCC : EDeleteOffMsgCnfCause.eWrongIdDMCC;
            var array = ids.ToArray();
            Post(() => OnMsgDeleted?.Invoke(array, result, cause));
        }

        #endregion

        #region Sending

        /// <summary>
        /// aMtList: the recipients' addresses; aExpirationTimeStamp: when the message expires
        /// (UTC), DateTime.MinValue for never; aAttachmentList: paths of files to attach;
        /// aAttFWList: ids of attachments of a message in the box, forwarded. Without a ready
        /// token, or with an expiry past, the message cannot be sent.
        /// </summary>
        public void SendMsg(Array aMtList, DateTime aExpirationTimeStamp, string aText, Array aAttachmentList, Array aAttFWList)
        {
            SyncBox();
            if (_step != LoginStep.LoggedIn && _step != LoginStep.Lost)
                return;
            var expiry = aExpirationTimeStamp.Kind == DateTimeKind.Local ? aExpirationTimeStamp.ToUniversalTime() : DateTime.SpecifyKind(aExpirationTimeStamp, DateTimeKind.Utc);
            var outgoing = new Outgoing
            {
                ContentId = _nextLocalId++,
                Text = aText ?? string.Empty,
                // MinValue (never) may have moved by the time zone's offset on its way to UTC.
                Expires = expiry.Year > 1 ? expiry : (DateTime?)null,
            };
            foreach (string path in aAttachmentList ?? new string[0])
            {
                var file = new FileInfo(path);
                outgoing.Uploads.Add(new PttAttachmentClass
                {
                    Id = _nextLocalId++,
                    FileName = file.Name,
                    FilePath = file.FullName,
                    FileSize = file.Exists ? file.Length : 0,
                    State = EAttachmentState.eUploadQueuedAS,
                });
            }
            foreach (uint id in aAttFWList ?? new uint[0])
            {
                PttAttachmentClass att;
                if (_attachments.TryGetValue(id, out att))
                    outgoing.Forwarded.Add(new PttAttachmentClass { Id = id, FileName = att.FileName, FileSize = att.FileSize, State = EAttachmentState.eUploadCompleteAS });
            }
            var canSend = _tokenKey != null && (outgoing.Expires == null || outgoing.Expires > DateTime.UtcNow);
            foreach (string recipient in aMtList)
            {
                var msg = new PttOffMsgClass
                {
                    MsgId = _nextLocalId++,
                    Type = canSend ? EOffMsgType.eOffMsgUnsend : EOffMsgType.eOffMsgOutboxUnableToSend,
                    ContentId = outgoing.ContentId,
                    FromAddr = _address,
                    FromNick = _nick,
                    ToAddr = recipient.ToLowerInvariant(),
                    ToNick = NickOf(recipient),
                    Text = outgoing.Text,
                    SendTime = DateTime.UtcNow,
                    IsSendTimeSet = true,
                    ExpirationTime = outgoing.Expires ?? DateTime.MinValue,
                    IsExpirationTimeSet = outgoing.Expires != null,
                    SecurityState = EOffMsgSec.eOffMsgSecNone,
                    GetSignStatus = EOffMsgSignStatus.eOffMsgNotSigned,
                };
                msg.Attachments.AddRange(outgoing.Uploads);
                msg.Attachments.AddRange(outgoing.Forwarded);
                if (canSend)
                {
                    outgoing.Unsent.Add(msg);
                    Box.Unsent.Add(msg);
                    Post(() => OnUnsendAddMsg?.Invoke(msg));
                }
                else
                {
                    Box.Messages.Add(msg);
                    Post(() => OnMsgSend?.Invoke(msg, ESendOffMsgCnfResults.eFailedSOMR, ESendOffMsgCnfCausality.eOperationNotAllowedSOMC));
                }
            }
            if (!canSend || outgoing.Unsent.Count == 0)
                return;
            _outgoing.Add(outgoing);
            foreach (var att in outgoing.Uploads)
            {
                var transfer = new Transfer { Attachment = att, Outgoing = outgoing, Source = att.FilePath, Target = UploadFile(att.Id) };
                _transfers.Add(transfer);
                ReportTransfer(transfer);
            }
        }

        /// <summary>
        /// The nick of an account; its address when the server cannot tell.
        /// </summary>
        private string NickOf(string address)
        {
            try
            {
                var nick = _server.Read(_server.UserFile(address, "account.txt")).Get("nick");
                return nick.Length > 0 ? nick : address;
            }
            catch (IOException)
            {
                return address;
            }
        }

        /// <summary>
        /// Delivers a message whose attachments are up: the uploads become files of the sender's
        /// box, the message is signed and stored for each recipient, in the recipient's inbox
        /// (with copies of the files) and the sender's sent box, and each unsent copy gives way to
        /// the sent one (OnUnsendRemoveMsg, OnMsgSend). A recipient without an account, or a
        /// forwarded file gone meanwhile, makes the message one that could not be sent.
        /// </summary>
        private void Deliver(Outgoing outgoing)
        {
            var cause = ESendOffMsgCnfCausality.eUnknownSOMC;
            if (outgoing.Files == null)
            {
                var files = new List<Tuple<uint, string, long>>();
                _server.Locked(() =>
                {
                    foreach (var att in outgoing.Uploads.Where(att => att.State == EAttachmentState.eUploadCompleteAS))
                    {
                        // An upload takes the server's id as it becomes a file of the box.
                        if (att.Id >= FirstLocalId)
                        {
                            var id = NextId();
                            File.Move(UploadFile(att.Id), AttachmentFile(_address, id));
                            att.Id = id;
                        }
                        files.Add(Tuple.Create(att.Id, att.FileName, att.FileSize));
                    }
                    foreach (var att in outgoing.Forwarded)
                    {
                        if (File.Exists(AttachmentFile(_address, att.Id)))
                            files.Add(Tuple.Create(att.Id, att.FileName, att.FileSize));
                        else
                            cause = ESendOffMsgCnfCausality.eFileIdNotFoundSOMC;
                    }
                    return true;
                });
                outgoing.Files = files;
            }
            var sent = DateTime.UtcNow;
            string signature = null;
            if (cause == ESendOffMsgCnfCausality.eUnknownSOMC && _tokenKey != null)
            {
                var data = SignedData(_address, sent, outgoing.Expires, outgoing.Text,
                    outgoing.Files.Select(f => Tuple.Create(f.Item2, AttachmentFile(_address, f.Item1))));
                signature = Convert.ToBase64String(_tokenKey.SignData(data, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            }
            else if (cause == ESendOffMsgCnfCausality.eUnknownSOMC)
            {
                // The token was deleted while the attachments went up.
                cause = ESendOffMsgCnfCausality.eOperationNotAllowedSOMC;
            }
            foreach (var unsent in outgoing.Unsent.ToList())
            {
                uint outId = 0;
                var recipient = unsent.ToAddr;
                var failed = cause;
                _server.Locked(() =>
                {
                    if (failed == ESendOffMsgCnfCausality.eUnknownSOMC && _server.Read(_server.UserFile(recipient, "account.txt")) == null)
                        failed = ESendOffMsgCnfCausality.eOfflineMessageIdNotFoundSOMC;
                    if (failed != ESendOffMsgCnfCausality.eUnknownSOMC)
                        return false;
                    var inId = NextId();
                    outId = NextId();
                    var theirFiles = outgoing.Files.Select(f =>
                    {
                        var id = NextId();
                        Directory.CreateDirectory(Path.GetDirectoryName(AttachmentFile(recipient, id)));
                        File.Copy(AttachmentFile(_address, f.Item1), AttachmentFile(recipient, id));
                        return Tuple.Create(id, f.Item2, f.Item3);
                    }).ToList();
                    WriteMessage(recipient, inId, MessageValues(EOffMsgType.eOffMsgInbox, unsent, sent, outgoing.Expires, outId, signature, theirFiles));
                    WriteMessage(_address, outId, MessageValues(EOffMsgType.eOffMsgOutbox, unsent, sent, outgoing.Expires, inId, signature, outgoing.Files));
                    return true;
                });
                outgoing.Unsent.Remove(unsent);
                Box.Unsent.Remove(unsent);
                var unsentId = unsent.MsgId;
                Post(() => OnUnsendRemoveMsg?.Invoke(unsentId));
                if (failed != ESendOffMsgCnfCausality.eUnknownSOMC)
                {
                    unsent.Type = EOffMsgType.eOffMsgOutboxUnableToSend;
                    Box.Messages.Add(unsent);
                    Post(() => OnMsgSend?.Invoke(unsent, ESendOffMsgCnfResults.eFailedSOMR, failed));
                    continue;
                }
                var msg = ReadMessage(outId);
                // The sender still has the files it attached: they open from where they were.
                foreach (var att in msg.Attachments.Cast<PttAttachmentClass>())
                {
                    var upload = outgoing.Uploads.Find(u => u.Id == att.Id);
                    if (upload != null)
                    {
                        att.State = EAttachmentState.eUploadCompleteAS;
                        att.Progress = 100;
                        att.FilePath = upload.FilePath;
                    }
                }
                Box.Messages.Add(msg);
                Post(() => OnMsgSend?.Invoke(msg, ESendOffMsgCnfResults.eOkSOMR, ESendOffMsgCnfCausality.eUnknownSOMC));
                // The message waits in the recipient's recent list too, as missed until read there.
                AddRecent(recipient, ERecentEventType.eMissedMessageRET, _address);
            }
            Box.Messages.Sort((a, b) => a.MsgId.CompareTo(b.MsgId));
            _outgoing.Remove(outgoing);
        }

        private Dictionary<string, string> MessageValues(EOffMsgType type, PttOffMsgClass unsent, DateTime sent, DateTime? expires, uint peer, string signature, List<Tuple<uint, string, long>> files)
        {
            var values = new Dictionary<string, string>
            {
                ["type"] = type.ToString(),
                ["from"] = unsent.FromAddr,
                ["fromnick"] = unsent.FromNick,
                ["to"] = unsent.ToAddr,
                ["tonick"] = unsent.ToNick,
                ["text"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(unsent.Text)),
                ["sent"] = sent.ToString("o", CultureInfo.InvariantCulture),
                ["expires"] = expires.HasValue ? expires.Value.ToString("o", CultureInfo.InvariantCulture) : string.Empty,
                ["delivered"] = string.Empty,
                ["read"] = string.Empty,
                ["peer"] = peer.ToString(),
                ["signature"] = signature ?? string.Empty,
                ["signer"] = signature != null ? _tokenThumbprint : string.Empty,
            };
            for (var n = 0; n < files.Count; n++)
                values["att" + (n + 1)] = files[n].Item1 + "|" + files[n].Item3 + "|" + files[n].Item2;
            return values;
        }

        #endregion

        #region Attachments

        internal void DownloadAttachment(uint attachmentId, string path)
        {
            SyncBox();
            PttAttachmentClass att;
            if (!_attachments.TryGetValue(attachmentId, out att) || _transfers.Any(t => t.Attachment == att))
                return;
            att.State = EAttachmentState.eDownloadQueuedAS;
            att.Progress = 0;
            att.Causality = EAttachmentFailedCausality.eUnknownEAFC;
            var transfer = new Transfer { Attachment = att, Source = AttachmentFile(_address, att.Id), Target = path };
            _transfers.Add(transfer);
            ReportTransfer(transfer);
        }

        /// <summary>
        /// Cancels an attachment's transfer: a download leaves the attachment to be downloaded
        /// again, an upload is dropped from its message, which goes without it.
        /// </summary>
        internal void DeleteAttachment(uint attachmentId)
        {
            SyncBox();
            var transfer = _transfers.Find(t => t.Attachment.Id == attachmentId);
            if (transfer == null)
                return;
            if (transfer.Upload)
            {
                transfer.Close();
                _transfers.Remove(transfer);
                TryDelete(transfer.Target);
                transfer.Attachment.State = EAttachmentState.eUploadCanceledAS;
                ReportTransfer(transfer);
            }
            else
                CancelDownload(transfer);
        }

        private void CancelDownload(Transfer transfer)
        {
            transfer.Close();
            _transfers.Remove(transfer);
            TryDelete(transfer.Target);
            transfer.Attachment.State = EAttachmentState.eIdleAS;
            transfer.Attachment.Progress = 0;
            transfer.Attachment.FilePath = string.Empty;
            ReportTransfer(transfer);
        }

        /// <summary>
        /// Moves each transfer on by a chunk; a transfer that cannot open or write its files fails
        /// with the cause.
        /// </summary>
        private void MoveAttachments()
        {
            var buffer = new byte[ChunkBytes];
            foreach (var transfer in _transfers.ToList())
            {
                var att = transfer.Attachment;
                var cause = EAttachmentFailedCausality.eUnknownEAFC;
                try
                {
                    if (transfer.From == null)
                    {
                        cause = transfer.Upload ? EAttachmentFailedCausality.eCannotOpenInputFileEAFC : EAttachmentFailedCausality.eInvalidFileIdEAFC;
                        transfer.From = File.OpenRead(transfer.Source);
                        att.FileSize = transfer.From.Length;
                        cause = transfer.Upload ? EAttachmentFailedCausality.eStorageErrorEAFC : EAttachmentFailedCausality.eCannotOpenOutputFileEAFC;
                        Directory.CreateDirectory(Path.GetDirectoryName(transfer.Target));
                        transfer.To = new FileStream(transfer.Target, FileMode.Create, FileAccess.Write);
                    }
                    cause = transfer.Upload ? EAttachmentFailedCausality.eStorageErrorEAFC : EAttachmentFailedCausality.eCannotOpenOutputFileEAFC;
                    var read = transfer.From.Read(buffer, 0, buffer.Length);
                    transfer.To.Write(buffer, 0, read);
                    transfer.Done += read;
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                {
                    transfer.Close();
                    _transfers.Remove(transfer);
                    TryDelete(transfer.Target);
                    att.State = transfer.Upload ? EAttachmentState.eUploadFailedAS : EAttachmentState.eDownloadFailedAS;
                    att.Causality = cause;
                    ReportTransfer(transfer);
                    continue;
                }
                att.Progress = (uint)(att.FileSize > 0 ? Math.Min(100, transfer.Done * 100 / att.FileSize) : 100);
                att.State = transfer.Upload ? EAttachmentState.eUploadingAS : EAttachmentState.eDownloadingAS;
                ReportTransfer(transfer);
                if (transfer.Done < att.FileSize)
                    continue;
                transfer.Close();
                _transfers.Remove(transfer);
                att.State = transfer.Upload ? EAttachmentState.eUploadCompleteAS : EAttachmentState.eDownloadCompleteAS;
                if (!transfer.Upload)
                    att.FilePath = transfer.Target;
                ReportTransfer(transfer);
            }
        }

        /// <summary>
        /// OnAttachmentChanged for the attachment as it is now, with the messages that have it:
        /// an upload's unsent copies, or the messages of the box sharing a download.
        /// </summary>
        private void ReportTransfer(Transfer transfer)
        {
            var att = transfer.Attachment.Copy();
            uint[] ids;
            EOffMsgType type;
            if (transfer.Upload)
            {
                ids = transfer.Outgoing.Unsent.Select(msg => msg.MsgId).ToArray();
                type = EOffMsgType.eOffMsgUnsend;
            }
            else
            {
                var messages = Box.Messages.Where(msg => msg.Attachments.Contains(transfer.Attachment)).ToList();
                ids = messages.Select(msg => msg.MsgId).ToArray();
                type = messages.Count > 0 ? messages[0].Type : EOffMsgType.eOffMsgInbox;
            }
            Post(() => OnAttachmentChanged?.Invoke(ids, type, att.Id, att));
        }

        #endregion

        #region Signatures and certificates

        /// <summary>
        /// What the sender signs: its address, the times sent and of expiry, the text, and each
        /// attachment's name and SHA-256. (name, path) of each file.
        /// </summary>
        private static byte[] SignedData(string from, DateTime sent, DateTime? expires, string text, IEnumerable<Tuple<string, string>> files)
        {
            var content = new StringBuilder();
            content.Append(from).Append('\n')
                .Append(sent.ToUniversalTime().ToString("o", CultureInfo.InvariantCulture)).Append('\n')
                .Append(expires.HasValue ? expires.Value.ToUniversalTime().ToString("o", CultureInfo.InvariantCulture) : string.Empty).Append('\n')
                .Append(text);
            using (var sha = SHA256.Create())
            {
                foreach (var file in files)
                {
                    using (var stream = File.OpenRead(file.Item2))
                        content.Append('\n').Append(file.Item1).Append('\n').Append(BitConverter.ToString(sha.ComputeHash(stream)));
                }
            }
            return Encoding.UTF8.GetBytes(content.ToString());
        }

        /// <summary>
        /// Checks a received message against its sender's certificate on record: none on record,
        /// or another than the one it was signed with (the sender's token was replaced or
        /// deleted), or one out of its validity cannot validate; a file gone leaves the check
        /// incomplete; otherwise the signature is valid or not.
        /// </summary>
        public void VerifyMsgSignature(uint aMsgId)
        {
            SyncBox();
            var msg = FindMessage(aMsgId);
            if (msg == null)
                return;
            EOffMsgSignStatus status;
            if (string.IsNullOrEmpty(msg.Signature))
                status = EOffMsgSignStatus.eOffMsgNotSigned;
            else
            {
                try
                {
                    status = Verify(msg);
                }
                catch (FileNotFoundException)
                {
                    status = EOffMsgSignStatus.eOffMsgSignedIncompleteValidation;
                }
                catch (Exception e) when (e is IOException || e is CryptographicException || e is FormatException)
                {
                    status = EOffMsgSignStatus.EVerifyError;
                }
            }
            msg.GetSignStatus = status;
            Post(() => OnMsgSignStatusVerified?.Invoke(msg, status));
        }

        private EOffMsgSignStatus Verify(PttOffMsgClass msg)
        {
            var record = CertificateOnRecord(msg.FromAddr);
            if (record == null)
                return EOffMsgSignStatus.eOffMsgSignedCannotValidate;
            var certificate = new X509Certificate2(record);
            var now = DateTime.Now;
            if (certificate.Thumbprint != msg.Signer || now < certificate.NotBefore || now > certificate.NotAfter)
                return EOffMsgSignStatus.eOffMsgSignedCannotValidate;
            var data = SignedData(msg.FromAddr, msg.SendTime, msg.IsExpirationTimeSet ? msg.ExpirationTime : (DateTime?)null, msg.Text,
                msg.Attachments.Select(att => Tuple.Create(att.FileName, AttachmentFile(_address, att.Id))));
            using (var key = certificate.GetRSAPublicKey())
            {
                return key.VerifyData(data, Convert.FromBase64String(msg.Signature), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
                    ? EOffMsgSignStatus.eOffMsgSignedValidActualCrl
                    : EOffMsgSignStatus.eOffMsgSignedInvalid;
            }
        }

        /// <summary>
        /// The certificate on record of a message's sender (self-signed: it is its own root);
        /// empty when there is none.
        /// </summary>
        public void GetCertificateByMsgId(uint aMsgId, bool aFillCertPath)
        {
            SyncBox();
            var msg = FindMessage(aMsgId);
            byte[] certificate = null;
            try
            {
                certificate = msg == null ? null : CertificateOnRecord(msg.FromAddr);
            }
            catch (IOException)
            {
            }
            certificate = certificate ?? new byte[0];
            Post(() => OnGetCertificateByMsgId?.Invoke(aMsgId, certificate, new byte[0], certificate));
        }

        /// <summary>
        /// The server's certificate, or the user's token certificate (one key pair both encrypts
        /// and signs); empty when there is none.
        /// </summary>
        public void GetCertificateByRID(EReservedCertificateID aRID, bool aFillCertPath)
        {
            byte[] certificate = null;
            try
            {
                certificate = aRID == EReservedCertificateID.eLastServerCertificate ? ServerCertificate() : _tokenCertificate;
            }
            catch (IOException)
            {
            }
            certificate = certificate ?? new byte[0];
            Post(() => OnGetCertificateByRIDCnf?.Invoke(certificate, new byte[0], certificate, aRID));
        }

        #endregion

        #region Server files

        private string MessageFile(string address, uint id)
        {
            return _server.UserFile(address, Path.Combine("messages", id + ".txt"));
        }

        private string AttachmentFile(string address, uint id)
        {
            return _server.UserFile(address, Path.Combine("files", id.ToString()));
        }

        private string UploadFile(uint localId)
        {
            return _server.UserFile(_address, Path.Combine("files", "upload-" + localId));
        }

        /// <summary>
        /// A new id for a message or an attachment, unique on the server.
        /// </summary>
        private uint NextId()
        {
            uint id = 0;
            _server.Update(_server.PathOf("messages.txt"), MessageIdsHeader, values =>
            {
                uint last;
                uint.TryParse(values.Get("last"), out last);
                id = last + 1;
                values["last"] = id.ToString();
            });
            return id;
        }

        /// <summary>
        /// The ids of the messages in the user's box at the server, in order.
        /// </summary>
        private List<uint> StoredIds()
        {
            var folder = Path.GetDirectoryName(MessageFile(_address, 0));
            var ids = new List<uint>();
            if (!Directory.Exists(folder))
                return ids;
            foreach (var file in Directory.GetFiles(folder, "*.txt"))
            {
                uint id;
                if (uint.TryParse(Path.GetFileNameWithoutExtension(file), out id))
                    ids.Add(id);
            }
            ids.Sort();
            return ids;
        }

        private void WriteMessage(string address, uint id, Dictionary<string, string> values)
        {
            ServerStore.WriteValues(MessageFile(address, id), MessageHeader, values);
        }

        /// <summary>
        /// A message of the user's box as stored; null when it is not there. Its attachments are
        /// the box's objects for their ids.
        /// </summary>
        private PttOffMsgClass ReadMessage(uint id)
        {
            var values = _server.Read(MessageFile(_address, id));
            string text;
            if (values == null || !TryText(values.Get("text"), out text))
                return null;
            var signature = values.Get("signature");
            var msg = new PttOffMsgClass
            {
                MsgId = id,
                OnServer = true,
                Type = ParseOr(values.Get("type"), EOffMsgType.eOffMsgUnknown),
                FromAddr = values.Get("from"),
                FromNick = values.Get("fromnick"),
                ToAddr = values.Get("to"),
                ToNick = values.Get("tonick"),
                Text = text,
                Signature = signature,
                Signer = values.Get("signer"),
                SecurityState = signature.Length > 0 ? EOffMsgSec.ESigned : EOffMsgSec.eOffMsgSecNone,
                GetSignStatus = signature.Length > 0 ? EOffMsgSignStatus.eOffMsgSignedStatusUnknown : EOffMsgSignStatus.eOffMsgNotSigned,
            };
            uint number;
            uint.TryParse(values.Get("peer"), out number);
            msg.Peer = number;
            // A stored copy's content is its own.
            msg.ContentId = id;
            ApplyTimes(msg, values);
            for (var n = 1; values.ContainsKey("att" + n); n++)
            {
                var parts = values.Get("att" + n).Split(new[] { '|' }, 3);
                long size;
                uint.TryParse(parts[0], out number);
                long.TryParse(parts[1], out size);
                PttAttachmentClass att;
                if (!_attachments.TryGetValue(number, out att))
                    _attachments[number] = att = new PttAttachmentClass { Id = number, FileName = parts[2], FileSize = size, FilePath = string.Empty, State = EAttachmentState.eIdleAS };
                msg.Attachments.Add(att);
            }
            return msg;
        }

        /// <summary>
        /// A stored text (base64 of UTF-8); false when it is not one, and the message is left out.
        /// </summary>
        private static bool TryText(string value, out string text)
        {
            try
            {
                text = Encoding.UTF8.GetString(Convert.FromBase64String(value));
                return true;
            }
            catch (FormatException)
            {
                text = null;
                return false;
            }
        }

        private static void ApplyTimes(PttOffMsgClass msg, Dictionary<string, string> values)
        {
            DateTime time;
            msg.IsSendTimeSet = TryTime(values.Get("sent"), out time);
            msg.SendTime = time;
            msg.IsDeliveryTimeSet = TryTime(values.Get("delivered"), out time);
            msg.DeliveryTime = time;
            msg.IsReadTimeSet = TryTime(values.Get("read"), out time);
            msg.ReadTime = time;
            msg.IsExpirationTimeSet = TryTime(values.Get("expires"), out time);
            msg.ExpirationTime = time;
        }

        private static bool TryTime(string value, out DateTime time)
        {
            if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out time))
                return true;
            time = DateTime.MinValue;
            return false;
        }

        private static void TryDelete(string path)
        {
            try
            {
                File.Delete(path);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
            }
        }

        #endregion
    }
}
