/*
 * Implements the storage operations by calling a REST service at the configured Mongo API address,
 * one request per operation. Each public method builds its request through a private helper. The
 * helper maps the data type to a branch collection name, adds the company code as a header and
 * treats only HTTP 200 as success. The public methods wait synchronously on the helper's task and
 * turn any exception into a logged failure result: false for writes, default for single reads and
 * null for list reads. Replies are parsed as JSON into BSON documents and then deserialized into
 * the requested type with the Mongo driver's serializer.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ValdeTia.Online.Services
{
    public class SOLMERENMongoAPI : SOLMERENMongo
    {
        /// <summary>
        /// One client is shared by every instance and every request.
        /// </summary>
        private static readonly RestClient MongoService = new RestClient(Globals.MongoApiUrl);

        public SOLMERENMongoAPI(string companyID, string branchID, bool useQA) : base(companyID, branchID)
        {
        }

        public override bool Delete(string dataType, string dataID)
        {
            try
            {
                // Reading Result blocks until the request finishes. A failed task surfaces as an
                // AggregateException, which the catch logs.
                return DELETEMongo("Delete", dataType, dataID).Result;
            }
            catch (Exception ex)
            {
                SYNCLOG.Error("MongoDelete", ex);
            }
            return false;
        }

        public override bool Insert(string dataType, string dataID, object obj)
        {
            try
            {
                if (obj != null)
                {
                    // A string is taken as already-serialized data. POSTMongo still passes it
                    // through JsonConvert, so the request body is that text as a quoted JSON
                    // string.
                    if(obj is string)
                    {
                        return POSTMongo("Insert", dataType, obj as string).Result;
                    }
                    if(obj is IEnumerable)
                    {
                        var res = true;
                        // Each element is converted with the driver's ToJson and posted on its
                        // own. Because && short-circuits, once one post fails the remaining
                        // elements are not sent and the result is false.
                        foreach (var o in obj as IEnumerable<object>)
                        {
                            res = res && POSTMongo("Insert", dataType, o.ToJson()).Result;
                        }
                        return res;
                    }
                    // Any other object is converted to Mongo extended JSON with ToJson, and
                    // POSTMongo then wraps that text as a JSON string.
                    return POSTMongo("Insert", dataType, obj.ToJson()).Result;
                }
                SYNCLOG.Info($"Unknown {dataType}");
            }
            catch (Exception ex)
            {
                SYNCLOG.Error("MongoInsert", ex);
            }
            return false;
        }

        public override T Select<T>(string dataType, string id)
        {
            try
            {
                if (!string.IsNullOrEmpty(id))
                {
                    var val = GetMongo(dataType, id).Result;
                    if(!string.IsNullOrEmpty(val))
                    {
                        // The reply is parsed into a BsonDocument with Json.NET and then mapped
                        // onto T. An empty id, a non-200 reply or an empty body all give
                        // default(T).
                        return BsonSerializer.Deserialize<T>(JsonConvert.DeserializeObject<BsonDocument>(val));
                    }
                }
            }
            catch (Exception ex)
            {
                SYNCLOG.Error("MongoSelectOne", ex);
            }
            return default;
        }

        public override IEnumerable<T> Select<T>(string dataType, string key, string value)
        {
            try
            {
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    var val = GetMongo(dataType, key, value).Result;
                    if (!string.IsNullOrEmpty(val))
                    {
                        // The projection is lazy: each document is converted to T only when the
                        // caller enumerates the result, and that happens outside this try block.
                        return JsonConvert.
                            DeserializeObject<ICollection<BsonDocument>>(val).
                            Select(x => BsonSerializer.Deserialize<T>(x));
                    }
                }
            }
            catch (Exception ex)
            {
                SYNCLOG.Error("MongoSelectMany", ex);
            }
            return null;
        }

        public override IEnumerable<T> Select<T>(string dataType, string timeString, DateTime startDate, DateTime endDate)
        {
            try
            {
                // Only the field name is checked here; the two dates are passed on as given.
                if (!string.IsNullOrEmpty(timeString))
                {
                    var val = GetMongo(dataType, timeString, startDate, endDate).Result;
                    if (!string.IsNullOrEmpty(val))
                    {
                        return JsonConvert.
                            DeserializeObject<ICollection<BsonDocument>>(val).
                            Select(x => BsonSerializer.Deserialize<T>(x));
                    }
                }
            }
            catch (Exception ex)
            {
                SYNCLOG.Error("MongoSelectRange", ex);
            }
            return null;
        }

        public override bool Sync(string dataType, string dataID, object obj)
        {
            try
            {
                if (obj != null)
                {
                    if (obj is string)
                    {
                        // Sync follows the same string, collection and single-object cases as
                        // Insert, with "Sync" as the action in the route.
                        return POSTMongo("Sync", dataType, obj as string).Result;
                    }
                    if (obj is IEnumerable)
                    {
                        var res = true;
                        foreach (var o in obj as IEnumerable<object>)
                        {
                            res = res && POSTMongo("Sync", dataType, o.ToJson()).Result;
                        }
                        return res;
                    }
                    return POSTMongo("Sync", dataType, obj.ToJson()).Result;
                }
                SYNCLOG.Info($"Unknown {dataType}");
            }
            catch (Exception ex)
            {
                SYNCLOG.Error("MongoSync", ex);
            }
            return false;
        }

        public override bool Update(string dataType, string dataID, object obj)
        {
            try
            {
                if (obj != null)
                {
                    // The body is an object with dataID and data, where data holds the object's
                    // ToJson text, so it is sent as {"dataID": ..., "data": "..."}.
                    return POSTMongo("Update", dataType, new { dataID, data = obj.ToJson() }).Result;
                }
                SYNCLOG.Info($"Unknown {dataType}");
            }
            catch (Exception ex)
            {
                SYNCLOG.Error("MongoUpdate", ex);
            }
            return false;
        }



        /// <summary>
        /// Posts to api/{action}/{collection}. For example, action Insert with type ORDER and
        /// branch B1 posts to api/Insert/B1_ORDER. The body is o serialized by Json.NET.
        /// </summary>
        private async Task<bool> POSTMongo(string action, string collection, object o)
        {
            var req = new RestRequest("api/{action}/{collection}", Method.POST);
            req.AddUrlSegment("action", action);
            req.AddUrlSegment("collection", GetSOLMERENMongoCollectionName(collection));
            req.AddHeader("company_id", CompanyID);
            req.AddParameter("application/json; charset=utf-8", JsonConvert.SerializeObject(o), ParameterType.RequestBody);
            req.RequestFormat = DataFormat.Json;
            if ((await MongoService.ExecuteAsync(req).ConfigureAwait(false)).StatusCode == System.Net.HttpStatusCode.OK)
            {
                return true;
            }
            return false;
        }

        private async Task<bool> DELETEMongo(string action, string collection, string id)
        {
            var req = new RestRequest("api/{action}/{collection}", Method.DELETE);
            req.AddUrlSegment("action", action);
            req.AddUrlSegment("collection", GetSOLMERENMongoCollectionName(collection));
            req.AddHeader("company_id", CompanyID);
            // The id goes in the JSON body of the DELETE request, not in the URL.
            req.AddJsonBody(id);
            var res = await MongoService.ExecuteAsync(req).ConfigureAwait(false);
            if (res.StatusCode == System.Net.HttpStatusCode.OK)
            {
                return true;
            }
            // The status code of any non-200 reply is logged before failure is reported.
            SYNCLOG.Info(res.StatusCode);
            return false;
        }

        /// <summary>
        /// Looks up one record by id at api/Match/{collection}/{id}. It returns the raw body on 200
        /// and null otherwise.
        /// </summary>
        private async Task<string> GetMongo(string collection, string id)
        {
            var req = new RestRequest("api/Match/{collection}/{id}", Method.POST);
            req.AddUrlSegment("collection", GetSOLMERENMongoCollectionName(collection));
            req.AddUrlSegment("id", id);
            req.AddHeader("company_id", CompanyID);
            var res = await MongoService.ExecuteAsync(req).ConfigureAwait(false);
            if (res.StatusCode == System.Net.HttpStatusCode.OK)
            {
                return res.Content;
            }
            return null;
        }

        /// <summary>
        /// Sends key and value as query parameters to api/Match/{collection}. It returns the raw
        /// body of a 200 reply and null otherwise.
        /// </summary>
        private async Task<string> GetMongo(string collection, string key, string value)
        {
            var req = new RestRequest("api/Match/{collection}", Method.POST);
            req.AddUrlSegment("collection", GetSOLMERENMongoCollectionName(collection));
            req.AddQueryParameter("key", key);
            req.AddQueryParameter("value", value);
            req.AddHeader("company_id", CompanyID);
            var res = await MongoService.ExecuteAsync(req).ConfigureAwait(false);
            if (res.StatusCode == System.Net.HttpStatusCode.OK)
            {
                return res.Content;
            }
            return null;
        }

        private async Task<string> GetMongo(string collection, string key, DateTime from, DateTime to)
        {
            var req = new RestRequest("api/Match/range/{collection}/{key}", Method.POST);
            req.AddUrlSegment("collection", GetSOLMERENMongoCollectionName(collection));
            req.AddUrlSegment("key", key);
            // Both bounds use the "s" sortable pattern, which has no time zone offset, so the
            // DateTime kind is not passed to the service.
            req.AddQueryParameter("to", to.ToString("s"));
            req.AddQueryParameter("from", from.ToString("s"));
            req.AddHeader("company_id", CompanyID);
            var res = await MongoService.ExecuteAsync(req).ConfigureAwait(false);
            if (res.StatusCode == System.Net.HttpStatusCode.OK)
            {
                return res.Content;
            }
            return null;
        }
    }
}
