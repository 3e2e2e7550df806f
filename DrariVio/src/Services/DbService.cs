/*
 * Stores the app's local data in a per-user SQLite file through sqlite-net, as one static class of
 * read and write helpers. GetConnection resolves the file from the current user name and opens it;
 * the first time the file appears it also creates every table and seeds three default fast
 * replies. Read helpers either open and dispose their own connection or use one the caller passes
 * in. Every write helper takes a caller-owned connection, so several writes can share it and any
 * transaction the caller has begun. Version rows hold one sync number per DataType, read back as 0
 * until one is written.
 */
using DrariVio.Common;
using DrariVio.Models;
using SQLite;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Environment = System.Environment;

namespace DrariVio.Services
{
    /// <summary>
    /// 数据服务类
    /// </summary>
    public static class DbService
    {
        /// <summary>
        /// Each user gets a separate file in the platform's Personal folder, named from the user
        /// name alone; for user name "abc" the file is "db_abc.db3".
        /// </summary>
        private static string GetDbPath(string userName, string versionCode)
        {
            var fileName = string.Format("db_{0}.db3", userName);
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), fileName);
        }

        /// <summary>
        /// Reports whether the user's database file is present, without opening or creating it.
        /// </summary>
        public static bool ExistsDb(string userName, string versionCode)
        {
            var path = GetDbPath(userName, versionCode);
            return File.Exists(path);
        }

        /// <summary>
        /// Returns true only when a file was there and has been deleted, so false means there was
        /// nothing to remove. Connections still open on the file are not closed here.
        /// </summary>
        public static bool DeleteDb(string userName, string versionCode)
        {
            var path = GetDbPath(userName, versionCode);
            var exists = File.Exists(path);
            if (exists)
                File.Delete(path);
            return exists;
        }

        /// <summary>
        /// Opens the user's database and builds its schema when the file is new; the caller owns
        /// the returned connection and must dispose it.
        /// </summary>
        private static SQLiteConnection GetConnection(string userName, string versionCode)
        {
            var path = GetDbPath(userName, versionCode);
            // The file is checked before the connection is constructed, because opening the
            // connection creates an empty file and the check would then always succeed.
            var exists = File.Exists(path);
            // The false argument makes sqlite-net store DateTime values as text instead of ticks,
            // so every table in this file shares that format.
            var connection = new SQLiteConnection(path,false);
            // Tables are created only for a brand-new file, so a table added to CreateTables later
            // is not added to a database file that already exists.
            if (!exists)
            {
                CreateTables(connection);
            }
            return connection;
        }

        /// <summary>
        /// Connection for the signed-in user held by RepositoryService; callers that use this
        /// directly must dispose it, as the parameterless helpers below do with using.
        /// </summary>
        public static SQLiteConnection GetConnection()
        {
            return GetConnection(RepositoryService.UserName, "04000001");
        }

        /// <summary>
        /// Builds all tables in a single transaction, so a failure leaves no partial schema. The
        /// error is logged, rolled back and rethrown to GetConnection's caller.
        /// </summary>
        private static void CreateTables(SQLiteConnection connection)
        {
            connection.BeginTransaction();
            try
            {
                connection.CreateTable<Models.Version>();
                connection.CreateTable<Province>();
                connection.CreateTable<Position>();
                connection.CreateTable<Doctor>();
                connection.CreateTable<Wechat>();
                connection.CreateTable<Tag>();
                connection.CreateTable<Patient>();
                connection.CreateTable<PatientAttachment>();
                connection.CreateTable<Record>();
                connection.CreateTable<RecordChat>();
                connection.CreateTable<CallVisitOrder>();
                connection.CreateTable<CallVisitSetting>();
                connection.CreateTable<Push>();
                connection.CreateTable<Agenda>();
                connection.CreateTable<FastReply>();
                connection.CreateTable<Vedio>();
                connection.Commit();
            }
            catch (Exception ex)
            {
                LogService.Write(ex);
                connection.Rollback();
                throw ex;
            }

            // The seed replies are inserted after the commit, outside the transaction, with both
            // timestamps set to DateTime.MinValue.
            connection.Insert(new FastReply(){Text = "您好，请问您哪里不舒服？", CreateTime =DateTime.MinValue,UpdateTime = DateTime.MinValue});
            connection.Insert(new FastReply(){Text = "您好，请问您最近治疗感觉怎么样？", CreateTime =DateTime.MinValue,UpdateTime = DateTime.MinValue});
            connection.Insert(new FastReply(){Text = "您还有其他问题吗？", CreateTime =DateTime.MinValue,UpdateTime = DateTime.MinValue});
        }

        #region Version
        /// <summary>
        /// Opens its own connection for a single lookup; use the overload below when a connection
        /// is already open.
        /// </summary>
        public static long GetVersion(DataType type)
        {
            using (var connection = GetConnection())
            {
                return GetVersion(connection, type);
            }
        }

        /// <summary>
        /// Returns the stored number for the type, or 0 when the Version table is empty or has no
        /// row for that type, so 0 means never synced.
        /// </summary>
        private static long GetVersion(SQLiteConnection connection, DataType type)
        {
            var versions = connection.Table<Models.Version>();
            if (versions.Count() > 0)
            {
                var version = versions.Where(s => s.Type == type);
                if (version.Any())
                    return version.First().VersionNumber;
            }
            return 0;
        }

        /// <summary>
        /// The row Id is taken from the enum's integer value, so each DataType always maps to the
        /// same Id. With Id as the key that InsertOrReplace matches, repeated calls overwrite the
        /// row instead of adding new ones.
        /// </summary>
        public static void SetVersion(SQLiteConnection connection, long version, DataType type)
        {
            Models.Version v = new Models.Version();
            v.Id = (int)type;
            v.Type = type;
            v.VersionNumber = version;
            connection.InsertOrReplace(v);
        }

        #endregion

        #region Doctor

        /// <summary>
        /// Returns all doctors with the highest Id first, using a connection that is disposed
        /// before returning.
        /// </summary>
        public static List<Doctor> GetDoctors()
        {
            using (var connection = GetConnection())
            {
                return GetDoctors(connection);
            }
        }

        private static List<Doctor> GetDoctors(SQLiteConnection connection)
        {
            return connection.Table<Doctor>().OrderByDescending(s => s.Id).ToList();
        }

        /// <summary>
        /// Gives null both when no doctor has the id and when the query throws, so callers cannot
        /// tell those cases apart.
        /// </summary>
        public static Doctor GetDoctor(SQLiteConnection connection, int id)
        {
            try
            {
                return connection.Table<Doctor>().Where(s => s.Id == id).FirstOrDefault();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Upserts one row at a time. Wrap the call in a transaction on the same connection if the
        /// whole list must succeed or fail together.
        /// </summary>
        public static void ReplaceDoctors(SQLiteConnection connection, List<Doctor> doctors)
        {
            foreach (var doctor in doctors)
            {
                ReplaceDoctor(connection, doctor);
            }
        }

        public static void ReplaceDoctor(SQLiteConnection connection, Doctor doctor)
        {
            connection.InsertOrReplace(doctor);
        }

        public static void DeleteDoctors(SQLiteConnection connection, List<int> ids)
        {
            foreach (var id in ids)
            {
                DeleteDoctor(connection, id);
            }
        }

        /// <summary>
        /// Deletes by primary key; an id with no matching row changes nothing.
        /// </summary>
        public static void DeleteDoctor(SQLiteConnection connection, int id)
        {
            connection.Delete<Doctor>(id);
        }

        #endregion

        #region Wechat

        public static List<Wechat> GetWechats()
        {
            using (var connection = GetConnection())
            {
                return GetWechats(connection);
            }
        }

        private static List<Wechat> GetWechats(SQLiteConnection connection)
        {
            return connection.Table<Wechat>().ToList();
        }

        /// <summary>
        /// Makes the table mirror the given list: every existing row is removed first, so passing
        /// an empty list leaves the table empty.
        /// </summary>
        public static void ReplaceWechats(SQLiteConnection connection, List<Wechat> wechats)
        {
            // Nothing here wraps the delete and the inserts in a transaction, so a failure partway
            // through leaves a partly filled table unless the caller opened one.
            DeleteWechats(connection);
            foreach (var item in wechats)
            {
                ReplaceWechat(connection, item);
            }
        }

        private static void ReplaceWechat(SQLiteConnection connection, Wechat wechat)
        {
            connection.InsertOrReplace(wechat);
        }

        private static void DeleteWechats(SQLiteConnection connection)
        {
            connection.DeleteAll<Wechat>();
        }
        #endregion

        #region Tag
        public static List<Tag> GetTags()
        {
            using (var connection = GetConnection())
            {
                return GetTags(connection);
            }
        }

        /// <summary>
        /// Tags come back in ascending Id order.
        /// </summary>
        public static List<Tag> GetTags(SQLiteConnection connection)
        {
            return connection.Table<Tag>().OrderBy(s => s.Id).ToList();
        }

        public static void ReplaceTags(SQLiteConnection connection, List<Tag> tags)
        {
            foreach (var tag in tags)
            {
                ReplaceTag(connection, tag);
            }
        }

        public static void ReplaceTag(SQLiteConnection connection, Tag tag)
        {
            connection.InsertOrReplace(tag);
        }

        public static void DeleteTags(SQLiteConnection connection, List<int> tagIds)
        {
            foreach (var tagId in tagIds)
            {
                DeleteTag(connection, tagId);
            }
        }

        public static void DeleteTag(SQLiteConnection connection, int tagId)
        {
            connection.Delete<Tag>(tagId);
        }
        #endregion
  
        #region Patient
        public static List<Patient> GetPatients()
        {
            using (var connection = GetConnection())
            {
                return GetPatients(connection);
            }
        }

        private static List<Patient> GetPatients(SQLiteConnection connection)
        {
            // Patients come back with the highest Id first.
            return connection.Table<Patient>().OrderByDescending(s => s.Id).ToList();
        }

        /// <summary>
        /// Like GetDoctor, returns null for a missing row and for any query error.
        /// </summary>
        public static Patient GetPatient(SQLiteConnection connection, int patientId)
        {
            try
            {
                return connection.Table<Patient>().Where(s => s.Id == patientId).FirstOrDefault();
            }
            catch
            {
                return null;
            }
        }

        public static void ReplacePatients(SQLiteConnection connection, List<Patient> patients)
        {
            foreach (var patient in patients)
            {
                ReplacePatient(connection, patient);
            }
        }

        public static void ReplacePatient(SQLiteConnection connection, Patient patient)
        {
            connection.InsertOrReplace(patient);
        }

        public static void DeletePatients(SQLiteConnection connection, List<int> patientIds)
        {
            foreach (var patientId in patientIds)
            {
                DeletePatient(connection, patientId);
            }
        }

        /// <summary>
        /// Removes only patients flagged IsCandidate, deleting each one by Id while walking the
        /// query results.
        /// </summary>
        public static void DeleteAllCandidatePatients(SQLiteConnection connection)
        {
            foreach (var p in connection.Table<Patient>().Where(p => p.IsCandidate))
            {
                connection.Delete<Patient>(p.Id);
            }
        }

        public static void DeletePatient(SQLiteConnection connection, int patientId)
        {
            connection.Delete<Patient>(patientId);
        }

        #endregion

        #region PatientAttachment

        /// <summary>
        /// Attachments of one patient, newest Date first.
        /// </summary>
        public static  List<PatientAttachment> GetPatientAttachments(SQLiteConnection connection, int patientId)
        {
            return connection.Table<PatientAttachment>().Where(s => s.PatientId == patientId).OrderByDescending(s => s.Date).ToList();
        }

        /// <summary>
        /// Uses Get, which throws when no row has the key, unlike the FirstOrDefault lookups
        /// elsewhere that return null.
        /// </summary>
        public static PatientAttachment GetAttachment(SQLiteConnection connection, int id)
        {
            return connection.Get<PatientAttachment>(id);
        }

        public static void ReplacePatientAttachments(SQLiteConnection connection, List<PatientAttachment> patientAttachments)
        {
            foreach (var patientAttachment in patientAttachments)
            {
                ReplacePatientAttachment(connection, patientAttachment);
            }
        }

        public static void ReplacePatientAttachment(SQLiteConnection connection, PatientAttachment patientAttachment)
        {
            connection.InsertOrReplace(patientAttachment);
        }

        public static void DeletePatientAttachments(SQLiteConnection connection, List<int> patientAttachmentIds)
        {
            foreach (var patientAttachmentId in patientAttachmentIds)
            {
                DeletePatientAttachment(connection, patientAttachmentId);
            }
        }

        public static void DeletePatientAttachment(SQLiteConnection connection, int patientAttachmentId)
        {
            connection.Delete<PatientAttachment>(patientAttachmentId);
        }
        #endregion

        #region Record

        /// <summary>
        /// Records come back in ascending Id order.
        /// </summary>
        public static List<Record> GetRecords()
        {
            using (var connection = GetConnection())
            {
                return GetRecords(connection);
            }
        }

        private static List<Record> GetRecords(SQLiteConnection connection)
        {
            return connection.Table<Record>().OrderBy(s => s.Id).ToList();
        }

        /// <summary>
        /// Loads every record whose StatusTemp is not Clean and fills in its LastChat, running one
        /// extra chat query per record on the same connection before it is disposed.
        /// </summary>
        public static List<Record> GetNowRecords()
        {
            using (var connection = GetConnection())
            {
                var records = connection.Table<Record>().Where(r => r.StatusTemp != RecordStatusTemp.Clean).ToList();
                foreach (var r in records)
                    r.LastChat = GetLastRecordChat(connection, r.Id);
                return records;
            }
        }

        private static List<Record> GetRecords(SQLiteConnection connection, Patient patient)
        {
            var records = GetRecords(connection, patient.Id);
            return records;
        }

        private static List<Record> GetRecords(SQLiteConnection connection, int patientId)
        {
            return connection.Table<Record>().Where(s => s.Id == patientId).OrderBy(s => s.Id).ToList();
        }

        private static List<Record> GetPayRecords()
        {
            using (var connection = GetConnection())
            {
                var records = GetPayRecords(connection);
                return records;
            }    
        }

        private static List<Record> GetPayRecords(SQLiteConnection connection)
        {
            // Records that are either paid or commented, with the earliest PaymentTime first.
            return connection.Table<Record>().Where(s => s.Status == RecordStatus.Payment || s.Status == RecordStatus.Comment).OrderBy(s => s.PaymentTime).ToList();
        }

        /// <summary>
        /// Returns null when no record has the id.
        /// </summary>
        public static Record GetRecord(SQLiteConnection connection, int recordId)
        {
            return connection.Table<Record>().Where(s => s.Id == recordId).FirstOrDefault();
        }

        public static void ReplaceRecords(SQLiteConnection connection, List<Record> records)
        {
            foreach (var record in records)
            {
                ReplaceRecord(connection, record);
            }
        }

        public static void ReplaceRecord(SQLiteConnection connection, Record record)
        {
            connection.InsertOrReplace(record);
        }

        /// <summary>
        /// Clears Unread on the caller's object and then writes the whole record back, so any other
        /// unsaved changes on that object are saved as well.
        /// </summary>
        public static void ReadRecord(SQLiteConnection connection, Record record)
        {
            record.Unread = null;
            connection.InsertOrReplace(record);
        }

        #endregion

        #region RecordChat

        public static RecordChat GetLastRecordChat(SQLiteConnection connection, int recordId)
        {
            // Sorts the record's chats by CreateTime ascending and takes the last one, which is
            // the latest; returns null when the record has no chats.
            return connection.Table<RecordChat>().Where(s => s.RecordId == recordId).OrderBy(s => s.CreateTime).LastOrDefault();
        }

        /// <summary>
        /// Declared as an extension method, so it can also be called as
        /// connection.GetRecordChat(id); returns null when the id is not found.
        /// </summary>
        public static RecordChat GetRecordChat(this SQLiteConnection connection, int id)
        {
            return connection.Table<RecordChat>().Where(s => s.Id == id).FirstOrDefault();
        }

        /// <summary>
        /// Also an extension method; it returns the record's chats in ascending Id order, not by
        /// CreateTime.
        /// </summary>
        public static List<RecordChat> GetRecordChats(this SQLiteConnection connection, int recordId)
        {
            return connection.Table<RecordChat>().Where(s => s.RecordId == recordId).OrderBy(s => s.Id).ToList();
        }

        public static void ReplaceRecordChats(SQLiteConnection connection, List<RecordChat> recordChats)
        {
            foreach (var recordChat in recordChats)
            {
                ReplaceRecordChat(connection, recordChat);
            }
        }

        public static void ReplaceRecordChat(SQLiteConnection connection, RecordChat recordChat)
        {
            connection.InsertOrReplace(recordChat);
        }

        public static void DeleteRecordChat(SQLiteConnection connection, int id)
        {
            connection.Delete<RecordChat>(id);
        }

        #endregion

        #region CallVisitOrder

        /// <summary>
        /// All orders of one VisitType, using a connection opened and disposed here.
        /// </summary>
        public static List<CallVisitOrder> GetCallVisitOrders(VisitType type)
        {
            using (var connection = GetConnection())
            {
                return GetCallVisitOrders(connection, type);
            }
        }

        private static List<CallVisitOrder> GetCallVisitOrders(SQLiteConnection connection, VisitType type)
        {
            return connection.Table<CallVisitOrder>().Where(c => c.Type == type).ToList();
        }

        /// <summary>
        /// Opens its own connection and returns null when no order has the id.
        /// </summary>
        public static CallVisitOrder GetCallVisitOrder(int id)
        {
            using (var connection = GetConnection())
            {
                return connection.Table<CallVisitOrder>().Where(s => s.Id == id).FirstOrDefault();
            }
        }

        public static void ReplaceCallVisitOrders(SQLiteConnection connection, List<CallVisitOrder> callVisitOrders)
        {
            foreach (var callVisitOrder in callVisitOrders)
            {
                ReplaceCallVisitOrder(connection, callVisitOrder);
            }
        }

        public static void ReplaceCallVisitOrder(SQLiteConnection connection, CallVisitOrder callVisitOrder)
        {
            connection.InsertOrReplace(callVisitOrder);
        }

        public static void DeleteCallVisitOrder(SQLiteConnection connection, int callVisitOrderId)
        {
            connection.Delete<CallVisitOrder>(callVisitOrderId);
        }

        /// <summary>
        /// Deletes only the listed ids; the overload that takes only a connection empties the whole
        /// table.
        /// </summary>
        public static void DeleteCallVisitOrders(SQLiteConnection connection, List<int> ids)
        {
            foreach (var id in ids)
            {
                DeleteCallVisitOrder(connection, id);
            }
        }

        /// <summary>
        /// 清除表中所有数据
        /// </summary>
        /// <param name="connection"></param>
        public static void DeleteCallVisitOrders(SQLiteConnection connection)
        {
            connection.DeleteAll<CallVisitOrder>();
        }

        #endregion

        #region CallVisitSetting
        public static CallVisitSetting GetCallVisitSetting(VisitType type)
        {
            using (var connection = GetConnection())
            {
                return GetCallVisitSetting(connection, type);
            }
        }

        /// <summary>
        /// Returns the first setting stored for the type, or null when none exists; any further
        /// rows of the same type are ignored.
        /// </summary>
        private static CallVisitSetting GetCallVisitSetting(SQLiteConnection connection, VisitType type)
        {
            var temp = connection.Table<CallVisitSetting>().Where(c => c.Type == type).ToList();
            if (temp != null && temp.Count > 0)
                return temp[0];
            return null;
        }

        public static void ReplaceCallVisitSetting(SQLiteConnection connection, CallVisitSetting callVisitSetting)
        {
            connection.InsertOrReplace(callVisitSetting);
        }

        private static void DeleteCallVisitSettings(SQLiteConnection connection)
        {
            connection.DeleteAll<CallVisitSetting>();
        }

        #endregion

        #region Push
        public static List<Push> GetPushs()
        {
            using (var connection = GetConnection())
            {
                return GetPushs(connection);
            }
        }

        /// <summary>
        /// Pushes come back in ascending Id order.
        /// </summary>
        public static List<Push> GetPushs(SQLiteConnection connection)
        {
            return connection.Table<Push>().OrderBy(s => s.Id).ToList();
        }

        public static void ReplacePushs(SQLiteConnection connection, List<Push> pushs)
        {
            foreach (var push in pushs)
            {
                ReplacePush(connection, push);
            }
        }

        public static void ViewPushs(SQLiteConnection connection, PushGroup? pushGroup = null)
        {
            // The filter runs in memory after all Push rows are loaded. A null pushGroup matches
            // every push.
            var pushs = connection.Table<Push>().AsEnumerable().Where(p => !pushGroup.HasValue || p.Group == pushGroup.Value).ToList();
            // Each push is flagged as viewed and written back on its own, so this makes one write
            // per matching push.
            foreach (var p in pushs)
            {
                p.IsViewed = true;
                ReplacePush(connection, p);
            }
        }

        public static void ReplacePush(SQLiteConnection connection, Push push)
        {
            connection.InsertOrReplace(push);
        }

        /// <summary>
        /// Push keys are strings, unlike the int ids used by the other tables here.
        /// </summary>
        public static void DeletePushs(SQLiteConnection connection, List<string> ids)
        {
            foreach (var id in ids)
            {
                DeletePush(connection, id);
            }
        }

        public static void DeletePush(SQLiteConnection connection, string id)
        {
            connection.Delete<Push>(id);
        }

        /// <summary>
        /// Removes every push regardless of group or viewed state.
        /// </summary>
        public static void ClearPushs(SQLiteConnection connection)
        {
            connection.DeleteAll<Push>();
        }
        #endregion

        #region Agenda

        public static List<Agenda> GetAgendas()
        {
            using (var connection = GetConnection())
            {
                return GetAgendas(connection);
            }
        }

        /// <summary>
        /// Agendas come back with the highest Id first.
        /// </summary>
        private static List<Agenda> GetAgendas(SQLiteConnection connection)
        {
            return connection.Table<Agenda>().OrderByDescending(s => s.Id).ToList();
        }

        /// <summary>
        /// Returns null for a missing row and for any query error, like GetDoctor and GetPatient.
        /// </summary>
        public static Agenda GetAgenda(SQLiteConnection connection, int id)
        {
            try
            {
                return connection.Table<Agenda>().Where(s => s.Id == id).FirstOrDefault();
            }
            catch
            {
                return null;
            }
        }

        public static void ReplaceAgendas(SQLiteConnection connection, List<Agenda> agendas)
        {
            foreach (var agenda in agendas)
            {
                ReplaceAgenda(connection, agenda);
            }
        }

        public static void ReplaceAgenda(SQLiteConnection connection, Agenda agenda)
        {
            connection.InsertOrReplace(agenda);
        }

        public static void DeleteAgendas(SQLiteConnection connection, List<int> ids)
        {
            foreach (var id in ids)
            {
                DeleteAgenda(connection, id);
            }
        }

        public static void DeleteAgenda(SQLiteConnection connection, int id)
        {
            connection.Delete<Agenda>(id);
        }

        #endregion

        #region FastReply

        public static List<FastReply> GetFastReplys()
        {
            using (var connection = GetConnection())
            {
                return GetFastReplys(connection);
            }
        }

        public static List<FastReply> GetFastReplys(SQLiteConnection connection)
        {
            // Ordered by Id descending, so the highest Id comes first.
            return connection.Table<FastReply>().OrderByDescending(s => s.Id).ToList();
        }

        /// <summary>
        /// Uses Get, so a missing id throws instead of returning null.
        /// </summary>
        public static FastReply GetFastReply(SQLiteConnection connection, int id)
        {
            return connection.Get<FastReply>(id);
        }

        public static void ReplaceFastReplys(SQLiteConnection connection, List<FastReply> fastReplys)
        {
            foreach (var fastReply in fastReplys)
            {
                ReplaceFastReply(connection, fastReply);
            }
        }
        /// <summary>
        /// Plain Insert, as used for the seed replies in CreateTables; unlike ReplaceFastReply it
        /// never overwrites an existing row.
        /// </summary>
        public static void InsertFastReply(SQLiteConnection connection, FastReply fastReply)
        {
            connection.Insert(fastReply);
        }

        /// <summary>
        /// Overwrites the row whose key matches the reply, or inserts it when none matches.
        /// </summary>
        public static void ReplaceFastReply(SQLiteConnection connection, FastReply fastReply)
        {
            connection.InsertOrReplace(fastReply);
        }

        public static void DeleteFastReplys(SQLiteConnection connection, List<int> ids)
        {
            foreach (var id in ids)
            {
                DeleteFastReply(connection, id);
            }
        }

        public static void DeleteFastReply(SQLiteConnection connection, int id)
        {
            connection.Delete<FastReply>(id);
        }

        #endregion

        #region Vedio

        public static List<Vedio> GetVedios()
        {
            using (var connection = GetConnection())
            {
                return GetVedios(connection);
            }
        }

        public static List<Vedio> GetVedios(SQLiteConnection connection)
        {
            // Videos come back in ascending Id order.
            return connection.Table<Vedio>().OrderBy(s => s.Id).ToList();
        }

        public static void ReplaceVedios(SQLiteConnection connection, List<Vedio> vedios)
        {
            foreach (var vedio in vedios)
            {
                ReplaceVedio(connection, vedio);
            }
        }

        public static void ReplaceVedio(SQLiteConnection connection, Vedio vedio)
        {
            connection.InsertOrReplace(vedio);
        }

        /// <summary>
        /// Deletes each listed id separately, with no transaction of its own.
        /// </summary>
        public static void DeleteVedios(SQLiteConnection connection, List<int> ids)
        {
            foreach (var id in ids)
            {
                DeleteVedio(connection, id);
            }
        }

        public static void DeleteVedio(SQLiteConnection connection, int id)
        {
            connection.Delete<Vedio>(id);
        }

        #endregion
    }
}
