// Stand-in for the game's server: answers each ReqX of a Request with RspX, filled by name.
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using Newtonsoft.Json.Linq;
using ProtoBuf;
using Protocol;

namespace GameServer
{
    /// <summary>
    /// For each ReqX in a Request, answers RspX (the Response property of that type) with Result
    /// OK; every property of RspX is filled by name, from the account file's property of that name
    /// (or, where the request asks for it by its NAME_id, the entry of that id in the account's
    /// user_NAMEs) and then from the request's field of that name (a part's fields by name). No game
    /// rules.
    /// </summary>
    public class Answerer
    {
        private readonly JObject mAccount;
        private readonly object mLock = new object();

        public Answerer(string accountJson)
        {
            mAccount = JObject.Parse(accountJson);
        }

        /// <summary>The rows of the ranking of that name: the account file's "ranks" property of that name, as JSON.</summary>
        public string Rank(string name)
        {
            lock (mLock)
            {
                JToken rows = mAccount["ranks"] != null ? mAccount["ranks"][name] : null;
                return rows != null ? rows.ToString() : "[]";
            }
        }

        /// <summary>
        /// A page of the board at that path (messages/APP/BOARD/): the account file's "board_messages"
        /// of that board, those scored at least score__gte when the query asks it, as JSON.
        /// </summary>
        public string Board(string path, string query)
        {
            string[] parts = path.Trim('/').Split('/');
            string board = parts.Length >= 3 ? parts[2] : string.Empty;
            string minScore = System.Web.HttpUtility.ParseQueryString(query ?? string.Empty)["score__gte"];
            JArray results = new JArray();
            lock (mLock)
            {
                foreach (JToken message in (JArray)mAccount["board_messages"] ?? new JArray())
                {
                    if ((string)message["board"] == board && (minScore == null || (long)message["score"] >= long.Parse(minScore)))
                    {
                        results.Add(message);
                    }
                }
            }
            return new JObject { ["count"] = results.Count, ["next"] = null, ["results"] = results }.ToString();
        }

        public byte[] Answer(byte[] body)
        {
            Request request = ProtoBuf.Serializer.Deserialize<Request>(new MemoryStream(body));
            Response response = new Response();
            response.protocolVersion = request.protocolVersion;
            response.protocolId = request.protocolId;
            response.reqSeqNo = request.seqNo;
            response.result = Result.ResultOk;
            foreach (PropertyInfo reqSlot in typeof(Request).GetProperties())
            {
                object req = reqSlot.GetValue(request);
                if (req == null || !reqSlot.PropertyType.Name.StartsWith("Req"))
                {
                    continue;
                }
                string rspName = "Rsp" + reqSlot.PropertyType.Name.Substring(3);
                foreach (PropertyInfo rspSlot in typeof(Response).GetProperties())
                {
                    if (rspSlot.PropertyType.Name == rspName && rspSlot.CanWrite)
                    {
                        object rsp = Activator.CreateInstance(rspSlot.PropertyType);
                        lock (mLock)
                        {
                            Fill(rsp, req);
                        }
                        StartCraft(rsp as RspCombineSuperStone, req as ReqCombineSuperStone);
                        rspSlot.SetValue(response, rsp);
                        Console.WriteLine("GameServer: {0} -> {1}", reqSlot.PropertyType.Name, rspName);
                        break;
                    }
                }
            }
            MemoryStream output = new MemoryStream();
            ProtoBuf.Serializer.Serialize(output, response);
            return output.ToArray();
        }

        private void Fill(object rsp, object req)
        {
            foreach (PropertyInfo p in rsp.GetType().GetProperties())
            {
                if (p.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                JToken token = Asked(p.Name, req) ?? mAccount[p.Name];
                if (token != null)
                {
                    try
                    {
                        Set(rsp, p, token.ToObject(p.PropertyType));
                    }
                    catch (Exception)
                    {
                        // The file's value does not fit this field's type: the field stays empty.
                    }
                }
                FillFromRequest(rsp, p, req);
            }
        }

        /// <summary>A super stone craft's answer: the user's super stone meta names the stone asked for, started now.</summary>
        private static void StartCraft(RspCombineSuperStone rsp, ReqCombineSuperStone req)
        {
            if (rsp == null)
            {
                return;
            }
            JObject craft = new JObject { ["utc_start_date"] = DateTime.UtcNow.ToString("yyyyMMddHHmmss"), ["super_stone_uid"] = req.item_uid.ToString() };
            rsp.user_meta = new MsgUserMeta { type = UserMetaType.CONTENTS_SUPER_STONE, v_json = craft.ToString(Newtonsoft.Json.Formatting.None) };
        }

        /// <summary>The entry of the account's user_NAMEs whose id the request's NAME_id gives, or null.</summary>
        private JToken Asked(string name, object req)
        {
            PropertyInfo id = req.GetType().GetProperty(name + "_id");
            JArray entries = mAccount["user_" + name + "s"] as JArray;
            if (id == null || entries == null)
            {
                return null;
            }
            string asked = Convert.ToString(id.GetValue(req));
            foreach (JToken entry in entries)
            {
                if ((string)entry["id"] == asked)
                {
                    return entry;
                }
            }
            return null;
        }

        /// <summary>
        /// The answer's field p from the request's field of that name: its value, or, where the
        /// request's is a part of another message type, the answer's part takes its fields by name.
        /// </summary>
        private static void FillFromRequest(object rsp, PropertyInfo p, object req)
        {
            PropertyInfo q = req.GetType().GetProperty(p.Name);
            object value = q != null && q.GetIndexParameters().Length == 0 ? q.GetValue(req) : null;
            if (value == null)
            {
                return;
            }
            if (p.PropertyType.IsAssignableFrom(q.PropertyType))
            {
                Set(rsp, p, value);
            }
            else if (p.CanWrite && p.PropertyType.IsClass && Attribute.IsDefined(p.PropertyType, typeof(ProtoContractAttribute)))
            {
                object part = p.GetValue(rsp) ?? Activator.CreateInstance(p.PropertyType);
                foreach (PropertyInfo inner in p.PropertyType.GetProperties())
                {
                    if (inner.GetIndexParameters().Length == 0)
                    {
                        FillFromRequest(part, inner, value);
                    }
                }
                p.SetValue(rsp, part);
            }
        }

        private static void Set(object target, PropertyInfo p, object value)
        {
            if (p.CanWrite)
            {
                p.SetValue(target, value);
                return;
            }
            IList list = p.GetValue(target) as IList;
            IEnumerable items = value as IEnumerable;
            if (list != null && items != null)
            {
                list.Clear();
                foreach (object item in items)
                {
                    list.Add(item);
                }
            }
        }
    }
}
