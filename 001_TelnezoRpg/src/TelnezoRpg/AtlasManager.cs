/*
 * Records which scenes use each sprite from the _common atlas and logs that mapping to a server.
 * The static AtlasMapDatas holds one entry per sprite, listing the scenes it has been seen in.
 * AddAtlasMapData updates it and pushes ADD or UPDATE requests onto AtlasMapDataQueue.
 * RequestLogAtlasMap issues the log request only on QA or Local servers. RequestGetLogAtlasMapAll
 * loads sprite sizes from a local file before asking for the stored mapping, which the response
 * handlers rebuild into AtlasMapDatas. All of this data is static, so it is shared across
 * instances and scenes.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Clover;
using Protocol;
using Facebook.Unity;
using BestHTTP;
using Newtonsoft.Json.Linq;
using TelnezoRpg;
using ProtoBuf;

using Object = UnityEngine.Object;

namespace TelnezoRpg
{
	public class AtlasManager : MonoBehaviourSingleton<AtlasManager> 	{
		public enum AtlasMapDataFlags{
			ADD,
			UPDATE,
		}


		/// <summary>
		/// One sprite's mapping. scene_list is a reference, so copies of the struct share the same
		/// list.
		/// </summary>
		public struct stAtlasMapData{
			public string sprite_name;
			public string atlas_name;
			public string scene_name;
			public System.Collections.Generic.List <string> scene_list;
		}
		public struct stRequestAtlasMapData{
			public AtlasManager.AtlasMapDataFlags    flag;
			public string							 sprite_name;
			public string							 atlas_name;
			public string							 scene_name;
			public string							 prev_atlas_name;
		}
		
		/// <summary>
		/// A sprite already seen in at least this many scenes becomes a candidate for CommonAtlas.
		/// </summary>
		public static int		CommonCountThreshhold = 1;
		
		/// <summary>
		/// Index into AtlasSpriteDatas by sprite name. Both are replaced together from
		/// CommonSpriteData.txt.
		/// </summary>
		public static Dictionary<string, int>     AtlasSpriteIndicies 	= new Dictionary<string, int>();
		public static List<UISpriteData>          AtlasSpriteDatas 		= new List<UISpriteData>();
		
		public static Dictionary<string,stAtlasMapData>     AtlasMapDatas 	= new Dictionary<string, stAtlasMapData>();
		public static Dictionary<string, Dictionary<string,string>>  AtlasMapRouterDatas = new Dictionary<string, Dictionary<string, string>>();
		
		
		public static Queue <stRequestAtlasMapData> AtlasMapDataQueue 	= new Queue<stRequestAtlasMapData>();
		
		/// <summary>
		/// isAtlasLoaded becomes true once the server mapping has been applied. isAtlasLogged
		/// becomes true when the queue was empty or a log request succeeded.
		/// </summary>
		public static bool isAtlasLoaded = false;
		public static bool isAtlasLogged = false;


        void OnEnable()
        {
            // Packet handling is registered only while the component is enabled.
            Client.instance.RegisterPacketHandler(this, 101);
        }

        void OnDisable()
        {
            Client.instance.UnregisterPacketHandler(this);
        }
        
        public void AddAtlasMapData(string spriteName, string atlasName)
        {
			if(atlasName != "_common") return;								// 예외처리
			if( string.IsNullOrEmpty(spriteName) == true) return;			// 예외처리

			// Battle scenes are keyed by battle type below: ClanBattle or LupinBattle for those
			// types, and BattleScene otherwise.
			string currSceneName = SceneManager.CurrScene;

			if (AtlasMapDatas.ContainsKey(spriteName) == true){
				// 카운팅 사이즈 ++
				stAtlasMapData mapData = AtlasMapDatas[spriteName];
				// mapData above is a copy of the struct. Changes to its atlas_name and scene_name
				// stay local, while scene_list additions reach the stored entry through the shared
				// list.
				bool contain_same_scene = false;
				if(mapData.scene_list.Contains(currSceneName) == true){		// 이미 같은 씬이 있으면
					// An entry counts as already recorded when its list holds the current scene.
					// In a clan or lupin battle, it additionally needs that battle type's key in
					// the list.
					if(currSceneName == "BattleScene"){						// 같은 BattleScene 인데
						if(BattleDataManager.instance.CurrBattleType == Protocol.BattleType.Clan_Battle){	// 타입이 다르다면
							if(mapData.scene_list.Contains("ClanBattle") == true){
								contain_same_scene = true;		// 이미 같은 씬이 있다.
							}else{
								contain_same_scene = false;		// 같은씬이 아니다.
							}
						}else if(BattleDataManager.instance.CurrBattleType == Protocol.BattleType.Lupin_Battle){
							if(mapData.scene_list.Contains("LupinBattle") == true){
								contain_same_scene = true;		// 이미 같은 씬이 있다.
							}else{
								contain_same_scene = false;
							}
						}else{
							contain_same_scene = true;			// 이미 같은 씬이 있다.
						}
					}else{
						contain_same_scene = true;				// 이미 같은 씬이 있다.
					}

				}

				if(contain_same_scene == true){
					// 이미 같은 scene_list에 들어 있으므로 리턴
					return;
				}else{
					// 씬이 다르고 Atlas가 다른 경우 Block
					if(currSceneName == "BattleScene"){					// 배틀에서 들어온 거면
						// Even when BattleScene was not in the list, a clan or lupin battle
						// already listed under its type key returns here.
						if(BattleDataManager.instance.CurrBattleType == Protocol.BattleType.Clan_Battle){
							if(mapData.scene_list.Contains("ClanBattle") == true ){
								return;
							}
							mapData.atlas_name 			= "ClanBattle";
							mapData.scene_name 			= "ClanBattle";
						}else if(BattleDataManager.instance.CurrBattleType == Protocol.BattleType.Lupin_Battle){
							if(mapData.scene_list.Contains("LupinBattle") == true){
								return;
							}
							mapData.atlas_name 			= "LupinBattle";
							mapData.scene_name 			= "LupinBattle";
						}else {
							mapData.atlas_name 			= "BattleScene";
							mapData.scene_name 			= "BattleScene";
						}
					}else {
						mapData.atlas_name 			= currSceneName;
						mapData.scene_name 			= currSceneName;
					}

					// 아틀라스가 다른 씬들끼리 겹칠 경우 UpdateAtlas
					if(mapData.scene_list.Count >= CommonCountThreshhold && AtlasSpriteIndicies.ContainsKey(mapData.sprite_name)){
						// Example: a 64x64 sprite first seen in one scene and now seen in a second
						// has one listed scene. With the threshold at 1, an UPDATE to CommonAtlas
						// is queued and the ADD below targets CommonAtlas. Sprites that are 62 or
						// smaller in width or height, or are missing from AtlasSpriteIndicies,
						// keep the scene atlas.
						UISpriteData spriteData = AtlasSpriteDatas[ AtlasSpriteIndicies[mapData.sprite_name] ];
						if(spriteData.width > 62 && spriteData.height > 62){
							// scene_name and prev_atlas_name are left at their defaults in this
							// request.
							AtlasManager.stRequestAtlasMapData requestData2 = new AtlasManager.stRequestAtlasMapData();
							requestData2.flag 				= AtlasManager.AtlasMapDataFlags.UPDATE;
							requestData2.atlas_name 		= "CommonAtlas";
							requestData2.sprite_name 		= spriteName;
							AtlasMapDataQueue.Enqueue(requestData2);

							mapData.atlas_name = "CommonAtlas";
						}
					}

					// 어차피 여기까지 왔으면 새로 추가했거나, UpdateAtlas 였음
					AtlasManager.stRequestAtlasMapData requestData;
					requestData.flag 				= AtlasManager.AtlasMapDataFlags.ADD;
					requestData.atlas_name 			= mapData.atlas_name;
					requestData.sprite_name 		= spriteName;
					requestData.scene_name 			= mapData.scene_name;
					// prev_atlas_name is always _common here, given the check at the top.
					requestData.prev_atlas_name 	= atlasName;
					AtlasMapDataQueue.Enqueue(requestData);

					// Recorded under the scene key, so the next call from the same scene or battle
					// type returns early.
					mapData.scene_list.Add(mapData.scene_name);
				}

			}else{
				stAtlasMapData mapData;
				mapData.sprite_name 	= spriteName;
				mapData.atlas_name 		= currSceneName;
				mapData.scene_name 		= currSceneName;
				mapData.scene_list = new List<string>();		// 초기 scene_list 생성

				// A new sprite's list starts with its scene key; battles that are neither clan nor
				// lupin keep BattleScene.
				if(currSceneName == "BattleScene"){				// 배틀에서 들어온 거면
					if(BattleDataManager.instance.CurrBattleType == Protocol.BattleType.Clan_Battle){
						mapData.atlas_name 			= "ClanBattle";
						mapData.scene_name 			= "ClanBattle";
					}else if(BattleDataManager.instance.CurrBattleType == Protocol.BattleType.Lupin_Battle){
						mapData.atlas_name 			= "LupinBattle";
						mapData.scene_name 			= "LupinBattle";
					}
				}

				mapData.scene_list.Add(mapData.scene_name);		// 초기 scene_list 생성

				AtlasMapDatas.Add(mapData.sprite_name, mapData);

				{
					AtlasManager.stRequestAtlasMapData requestData;
					requestData.flag 				= AtlasManager.AtlasMapDataFlags.ADD;
					requestData.sprite_name 		= spriteName;
					requestData.atlas_name 			= mapData.atlas_name;
					requestData.scene_name 			= mapData.scene_name;
					requestData.prev_atlas_name 	= atlasName;
					AtlasMapDataQueue.Enqueue(requestData);
				}
			}		
        }

        public void RequestLogAtlasMap()
        {
			// Nothing is logged before login, and an empty queue counts as already logged.
			if(LoginManager.LoginResult == false)
			{
				return;
			}


			if(AtlasMapDataQueue.Count == 0)
			{
				isAtlasLogged = true;
				return;
			}
			
			isAtlasLogged = false;

			// On servers other than QA and Local, isAtlasLogged stays false and the queue is left
			// as it is.
			if( MonoBehaviourSingleton<LoginManager>.instance.SelectedServerType == LoginManager.ServerType.QA ||
			   MonoBehaviourSingleton<LoginManager>.instance.SelectedServerType == LoginManager.ServerType.Local ){

				Client.instance.RequestLogAtlasMap();
			}
        }

		public void RequestGetLogAtlasMapAll()
		{
           string r1 = "CommonSpriteData.txt";
           Action<string> f1 = (s) =>
            {
			    if (s != null)
			    {
				    string json = s as string;

				    JObject jobj = JObject.Parse(json);
				    // Both sprite tables are replaced, not merged. A null text keeps the previous
				    // tables but still goes on to request the mapping.
				    TelnezoRpg.AtlasManager.AtlasSpriteDatas = new List<UISpriteData>(jobj["SpriteList"].ToObject<List<UISpriteData>>());
				    TelnezoRpg.AtlasManager.AtlasSpriteIndicies = new Dictionary<string, int>(jobj["SpriteIndicies"].ToObject<Dictionary<string, int>>());
			    }

				// The mapping is requested only after the sprite file has been read.
				if( MonoBehaviourSingleton<LoginManager>.IsValid() == false )
					return ;
				if( MonoBehaviourSingleton<LoginManager>.instance.SelectedServerType == LoginManager.ServerType.QA ||
					MonoBehaviourSingleton<LoginManager>.instance.SelectedServerType == LoginManager.ServerType.Local ){

					Client.instance.RequestGetLogAtlasMapAll();
				}
            };
            StartCoroutine(Utils.LoadPersistentText(r1, f1));
		}

		/// <summary>
		/// Rebuilds AtlasMapDatas from a JSON data array, grouping rows by sprite_name. The first
		/// row fixes a sprite's atlas_name and scene_name; later rows only append their scene.
		/// Unlike the packet version, it leaves isAtlasLoaded unchanged.
		/// </summary>
		private void OnResponseGetLogAtlasMapAllJson(JObject jobj)
		{
			AtlasMapDatas.Clear();
			
			string atlas_name		= string.Empty;
			string sprite_name		= string.Empty;
			string scene_name		= string.Empty;
			
			stAtlasMapData mapData;
			foreach (JToken item in jobj["data"])
			{
				atlas_name		= item["atlas_name"].ToString();
				sprite_name		= item["sprite_name"].ToString();
				scene_name		= item["scene_name"].ToString();
				
				if(AtlasMapDatas.ContainsKey(sprite_name) == false)
				{
					mapData.atlas_name 		= atlas_name;
					mapData.sprite_name 	= sprite_name;
					mapData.scene_name 		= scene_name;
					mapData.scene_list = new List<string>();
					mapData.scene_list.Add(scene_name);
					AtlasMapDatas.Add(mapData.sprite_name, mapData);
				}else{
					mapData = AtlasMapDatas[sprite_name];
					mapData.scene_list.Add(scene_name);
				}
			}
		}


		public void OnPacketRspLogAtlasMap	(HttpResponseCode httpCode, Result resCode, RspLogAtlasMap rsp) 
		{
			if(Check.IsRspOk(httpCode, resCode)) 
			{
				// Marks the queue as logged on success; a failed response leaves the flag as it
				// was.
				isAtlasLogged = true;
			}
		}
		public void OnPacketRspGetLogAtlasMapAll(HttpResponseCode httpCode, Result resCode, RspGetLogAtlasMapAll rsp) 
		{
			if(Check.IsRspOk(httpCode, resCode)) 
			{
				OnResponseGetLogAtlasMapAll(rsp); 
			}
		}

		/// <summary>
		/// Performs the same rebuild as the JSON handler, but from the packet response. Repeated
		/// scene names for one sprite are appended as they arrive, and the map counts as loaded
		/// afterwards.
		/// </summary>
		public static void OnResponseGetLogAtlasMapAll(RspGetLogAtlasMapAll rsp)
	    {
			AtlasMapDatas.Clear();
			
			string atlas_name		= string.Empty;
			string sprite_name		= string.Empty;
			string scene_name		= string.Empty;
			
			stAtlasMapData mapData;
		
		    foreach (MsgLogAtlasMap item in rsp.atlas_map)
		    {
				atlas_name		= item.atlas_name;
				sprite_name		= item.sprite_name;
				scene_name		= item.scene_name;

				if(AtlasMapDatas.ContainsKey(sprite_name) == false)
				{
					mapData.atlas_name 		= atlas_name;
					mapData.sprite_name 	= sprite_name;
					mapData.scene_name 		= scene_name;
					mapData.scene_list = new List<string>();
					mapData.scene_list.Add(scene_name);
					AtlasMapDatas.Add(mapData.sprite_name, mapData);
				}else{
					mapData = AtlasMapDatas[sprite_name];
					mapData.scene_list.Add(scene_name);
				}
			}
			
			isAtlasLoaded = true;
		}
	}
}
