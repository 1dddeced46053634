/*
 * Writes records to MongoDB and reads them back. Sync inserts into a SYNC database and uses the
 * data type as the collection name. Insert, Update, Delete and the three Select overloads work on
 * a per-company database, with collection names from GetSOLMERENMongoCollectionName. The client
 * and both databases are static, so the first constructor call creates them and every later
 * instance reuses them. Writes return a bool and count duplicate-key errors as success. Reads
 * return default or null when nothing matches or a call throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using MongoDB.Driver;

namespace ValdeTia.Online.Services
{
    public class SOLMERENMongoConnection : SOLMERENMongo
    {
        /// <summary>
        /// These are set once. The first instance's companyID and useQA choose the connection
        /// string and the company database, and later instances with other values keep using them.
        /// </summary>
        private static MongoClient DbClient;
        private static IMongoDatabase CompanyDatabase, SyncDatabase;

        public SOLMERENMongoConnection(string companyID, string branchID, bool useQA = false) : base(companyID, branchID)
        {
            if(DbClient == null)
            {
                // The company ID is trimmed and upper-cased, so " solmeren " and "SOLMEREN" share
                // one database name.
                var settings = MongoClientSettings.FromConnectionString(string.Format(Globals.MongoConnection,(useQA ? "posdatasync" : "online-order"),companyID.Trim().ToUpper()));
                // The one shared client uses a pool of at most 10 connections per server.
                settings.MaxConnectionPoolSize = 10;

                DbClient = new MongoClient(settings);

                CompanyDatabase = DbClient.GetDatabase(companyID.Trim().ToUpper());
                // SYNC is a fixed database name, the same for every company ID.
                SyncDatabase = DbClient.GetDatabase("SYNC");

                if (useQA)
                {
                    Console.WriteLine("Using QA Sync");
                    SYNCLOG.Debug("QA Mongo connection established");
                }
                else
                {
                    Console.WriteLine("Using production sync");
                    SYNCLOG.Debug("Mongo connection established");
                }
            }   
        }

        public override bool Sync(string dataType, string dataID, object obj)
        {
            try
            {
                if (obj != null)
                {
                    var Table = SyncDatabase.GetCollection<BsonDocument>(dataType);
                    // The string check must come before the IEnumerable check, because a string is
                    // itself IEnumerable. A string is parsed as JSON into a single document.
                    if (obj is string)
                    {
                        Table.InsertOne(BsonSerializer.Deserialize<BsonDocument>(obj as string));
                    }
                    else if (obj is System.Collections.IEnumerable)
                    {
                        // With IsOrdered set to false, the server keeps inserting the remaining
                        // documents after one fails, so a single duplicate does not stop the rest
                        // of the batch.
                        Table.InsertMany((obj as System.Collections.Generic.IEnumerable<object>).Select(x => x.ToBsonDocument()), new InsertManyOptions { IsOrdered = false });
                    }
                    else
                    {
                        Table.InsertOne(obj.ToBsonDocument());
                    }

                    SYNCLOG.Debug(string.Format("Sync processed with id '{0}' of type '{1}'", dataID, dataType));
                }
                else
                {
                    // A null object is logged and still reported as success.
                    SYNCLOG.Info(string.Format("Unknown {0}", dataType));
                }

                return true;
            }
            catch (MongoWriteException mwx)
            {
                // 11000 is MongoDB's duplicate-key error code. A record that is already stored is
                // treated as synced, so sending the same record again returns true.
                if (mwx.WriteError.Code == 11000)
                {
                    SYNCLOG.Error(string.Format("Insert Sync: Duplicate record ({0}) found. Ignoring", dataID));
                    return true;
                }

                SYNCLOG.Error("MongoSyncInsert", mwx);
            }
            catch (MongoBulkWriteException mbx)
            {
                // A bulk insert counts as success only if there is no write-concern error and
                // every write error is a duplicate key. For example, three errors that are all
                // 11000 give true, while two duplicates plus one other error give false.
                if (mbx.WriteConcernError == null && mbx.WriteErrors.All(e => e.Code == 11000))
                {
                    SYNCLOG.Error(string.Format("Insert Sync: Duplicate record ({0}) found. Ignoring", dataID));
                    return true;
                }

                SYNCLOG.Error("MongoSyncInsert", mbx);
            }
            catch (System.TimeoutException tox)
            {
                // Timeouts and all other exceptions are logged and then fall through to return
                // false.
                SYNCLOG.Error("Mongo Server Timeout Insert", tox);
            }
            catch (Exception ex)
            {
                SYNCLOG.Error("MongoSyncInsert", ex);
            }

            return false;
        }

        public override bool Insert(string dataType, string dataID, object obj)
        {
            try
            {
                if (obj != null)
                {
                    // The data type is mapped to a collection name before use, unlike Sync, which
                    // uses dataType directly.
                    var Table = CompanyDatabase.GetCollection<BsonDocument>(GetSOLMERENMongoCollectionName(dataType));

                    if (obj is string)
                    {
                        Table.InsertOne(BsonSerializer.Deserialize<BsonDocument>(obj as string));
                    }
                    else if (obj is System.Collections.IEnumerable)
                    {
                        Table.InsertMany((obj as System.Collections.Generic.IEnumerable<object>).Select(x => x.ToBsonDocument()), new InsertManyOptions { IsOrdered = false });
                    }
                    else
                    {
                        Table.InsertOne(obj.ToBsonDocument());
                    }

                    SYNCLOG.Debug(string.Format("CREATE Sync processed with id '{0}' of type '{1}'", dataID, dataType));
                }
                else
                {
                    SYNCLOG.Info(string.Format("Unknown {0}", dataType));
                }

                return true;
            }
            catch (MongoWriteException mwx)
            {
                if (mwx.WriteError.Code == 11000)
                {
                    SYNCLOG.Error(string.Format("Insert: Duplicate record ({0}) found. Ignoring", dataID));
                    return true;
                }

                SYNCLOG.Error("MongoSyncInsert", mwx);
            }
            catch (MongoBulkWriteException mbx)
            {
                if (mbx.WriteConcernError == null && mbx.WriteErrors.All(e => e.Code == 11000))
                {
                    SYNCLOG.Error(string.Format("Insert: Duplicate record ({0}) found. Ignoring", dataID));
                    return true;
                }

                SYNCLOG.Error("MongoSyncInsert", mbx);
            }
            catch (System.TimeoutException tox)
            {
                SYNCLOG.Error("Mongo Server Timeout Insert", tox);
            }
            catch (Exception ex)
            {
                SYNCLOG.Error("MongoInsert", ex);
            }

            return false;
        }

        public override bool Update(string dataType, string dataID, object obj)
        {
            try
            {
                if (obj != null)
                {
                    var Table = CompanyDatabase.GetCollection<BsonDocument>(GetSOLMERENMongoCollectionName(dataType));
                    // Replaces the whole document whose ID field equals dataID, and only the first
                    // match. If nothing matches, nothing is written and the method still returns
                    // true.
                    Table.FindOneAndReplace(MongoDB.Driver.Builders<BsonDocument>.Filter.Eq("ID", dataID), obj.ToBsonDocument());

                    SYNCLOG.Debug(string.Format("UPDATE Sync processed with id '{0}' of type '{1}'", dataID, dataType));
                    return true;
                }
                else
                {
                    // A null object writes nothing and returns true, as in Insert.
                    SYNCLOG.Info(string.Format("Unknown {0}", dataType));
                    return true;
                }
            }
            catch (System.TimeoutException tox)
            {
                SYNCLOG.Error("Mongo Server Timeout Update", tox);
            }
            catch (Exception ex)
            {
                SYNCLOG.Error("MongoUpdate", ex);
            }

            return false;
        }

        public override bool Delete(string dataType, string dataID)
        {
            try
            {
                // A null or empty id deletes nothing, is logged, and returns true.
                if (!string.IsNullOrEmpty(dataID))
                {
                    var Table = CompanyDatabase.GetCollection<BsonDocument>(GetSOLMERENMongoCollectionName(dataType));
                    // Only the first document whose ID field equals dataID is removed. If none
                    // matches, the method still returns true.
                    Table.FindOneAndDelete(MongoDB.Driver.Builders<BsonDocument>.Filter.Eq("ID", dataID));

                    SYNCLOG.Debug(string.Format("DELETE Sync processed with id '{0}' of type '{1}'", dataID, dataType));
                    return true;
                }
                else
                {
                    SYNCLOG.Info(string.Format("Unknown {0}", dataType));
                    return true;
                }
            }
            catch (System.TimeoutException tox)
            {
                SYNCLOG.Error("Mongo Server Timeout Delete", tox);
            }
            catch (Exception ex)
            {
                SYNCLOG.Error("MongoDelete", ex);
            }

            return false;
        }

        public override T Select<T>(string dataType, string id)
        {
            try
            {
                if (!string.IsNullOrEmpty(id))
                {
                    var Table = CompanyDatabase.GetCollection<BsonDocument>(GetSOLMERENMongoCollectionName(dataType));

                    var result = Table.Find(MongoDB.Driver.Builders<BsonDocument>.Filter.Eq("ID", id)).FirstOrDefault();
                    // No match gives default(T). Exceptions other than timeouts are swallowed
                    // without logging and also end with default(T).
                    return result != null ? BsonSerializer.Deserialize<T>(result) : default(T);
                }
            }
            catch (System.TimeoutException)
            {
                SYNCLOG.Error("Mongo Server Timeout Select1");
            }
            catch (Exception)
            {
            }

            return default(T);
        }

        public override IEnumerable<T> Select<T>(string dataType, string key, string value)
        {
            try
            {
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    var Table = CompanyDatabase.GetCollection<BsonDocument>(GetSOLMERENMongoCollectionName(dataType));

                    var results = Table.Find(MongoDB.Driver.Builders<BsonDocument>.Filter.Eq(key, value)).ToList();
                    // ToList fetches every matching document here, but the conversion to T is
                    // deferred. It runs when the caller enumerates the result, outside this try
                    // block.
                    return results.Select(x => BsonSerializer.Deserialize<T>(x));
                }
            }
            catch (System.TimeoutException tox)
            {
                SYNCLOG.Error("Mongo Server Timeout Select2", tox);
            }
            catch (Exception)
            {
            }

            // A missing key or value, or any exception, gives null rather than an empty sequence.
            return null;
        }

        public override IEnumerable<T> Select<T>(string dataType, string timeString, DateTime startDate, DateTime endDate)
        {
            try
            {
                if (!string.IsNullOrEmpty(timeString))
                {
                    var Table = CompanyDatabase.GetCollection<BsonDocument>(GetSOLMERENMongoCollectionName(dataType));

                    // Keeps documents whose timeString field lies between startDate and endDate,
                    // with both ends included. For example, a range of 09:00 to 17:00 keeps 17:00
                    // exactly but not 17:01.
                    var filter = MongoDB.Driver.Builders<BsonDocument>.Filter.AnyGte(timeString, startDate)
                        & MongoDB.Driver.Builders<BsonDocument>.Filter.AnyLte(timeString, endDate);

                    var results = Table.Find(filter).ToList();
                    return results.Select(x => BsonSerializer.Deserialize<T>(x));
                }
            }
            catch (System.TimeoutException tox)
            {
                SYNCLOG.Error("Mongo Server Timeout Select3", tox);
            }
            catch (Exception)
            {
            }

            // An empty timeString or any exception gives null, so callers must check for null
            // before enumerating.
            return null;
        }
    }
}
