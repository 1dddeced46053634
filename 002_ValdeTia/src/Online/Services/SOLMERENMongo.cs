/*
 * Abstract base for storing records and querying them by data type and identifier, key/value match
 * or time range. It holds the company and branch codes and maps a data type to a collection name
 * built from the branch code.
 */
using log4net;
using MongoDB.Bson.Serialization;
using MongoDB.Bson.Serialization.Serializers;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ValdeTia.Online.Services
{
    public abstract class SOLMERENMongo
    {
        /// <summary>
        /// These codes are static, so each new instance overwrites the company and branch codes
        /// that every other instance uses.
        /// </summary>
        protected static string CompanyID;
        protected static string BranchID;

        public abstract bool Insert(string dataType, string dataID, object obj);
        public abstract bool Sync(string dataType, string dataID, object obj);
        public abstract bool Update(string dataType, string dataID, object obj);
        public abstract bool Delete(string dataType, string dataID);
        public abstract T Select<T>(string dataType, string id);
        public abstract IEnumerable<T> Select<T>(string dataType, string key, string value);
        public abstract IEnumerable<T> Select<T>(string dataType, string timeString, DateTime startDate, DateTime endDate);

        protected static readonly ILog SYNCLOG = LogManager.GetLogger("syncfile");

        // Lets the driver serialize the project's models when they are passed as object.
        static SOLMERENMongo()
        {
            BsonSerializer.RegisterSerializer(new ObjectSerializer(ObjectSerializer.AllAllowedTypes));
        }

        public SOLMERENMongo(string companyID, string branchID)
        {
            // Codes are trimmed and upper-cased, so " b1 " becomes "B1". A null argument throws
            // here.
            CompanyID = companyID.Trim().ToUpper();
            BranchID = branchID.Trim().ToUpper();
        }

        protected string GetSOLMERENMongoCollectionName(string collectionType)
        {
            var res = new StringBuilder(BranchID);
            res.Append("_");
            switch (collectionType)
            {
                case "ORDER":
                case "CARDINVOICE":
                case "CREDITREFUND":
                case "TABLEHISTORY":
                case "INVOICE":
                case "ATTENDANCE":
                case "CLOSEOUT":
                case "PAYOUT":
                    res.Append(collectionType);
                    break;
                default:
                    break;
            }

            // A known type gives branch, underscore and type: branch "B1" with "ORDER" gives
            // "B1_ORDER". An unknown type leaves only the branch and underscore. That is still
            // returned unless the whole string has two characters or fewer, so "X_" gives null.
            if (res.Length > 2) return res.ToString();

            return null;
        }
    }
}
