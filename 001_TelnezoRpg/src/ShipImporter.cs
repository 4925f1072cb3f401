/*
 * Builds and edits the "Lobby(Ship)" hierarchy: the ship, its collider, its land props and named
 * marker objects. It also gives the scene camera touch controls for pan, pitch and orbit.
 * BuildShipModel creates any missing named child of the lobby root and leaves existing ones in
 * place, so running it again adds no duplicates. The three Update…Position methods keep a
 * serialized list and the children of a holder object at the same count, name and order. The touch
 * handlers share mStatus, a set of gesture flags, plus mPrevTouchPosition and the ground pivot
 * mPosCenter; each drag or swipe step measures from the previous pointer position and then
 * replaces it.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShipImporter : MonoBehaviour {

	// internal structure ////////////////////////////////////////////////////
	private struct IntersectResult
	{
		public enum IntersectType
		{
			IntersectNone,
			IntersectNormal,
			IntersectCoincident,
			IntersectDegenerate
		};
				
		public float param;
		public Vector3 position;
		
		/// <summary>
		/// Clears only param, so position keeps its old value; read position only after an
		/// IntersectNormal result.
		/// </summary>
		public void Reset()
		{
			this.param = 0.0f;
		}
	};
	
	/// <summary>
	/// Bit flags, so several gestures can be active at once; AddStat, RemoveStat and IsStatOn
	/// combine them with bitwise operations.
	/// </summary>
	private enum CmdStat
	{
		None			= 0,
		OnTouch			= 1 << 0,
		MovePosition 	= 1 << 1,
		MovePitch		= 1 << 2,
		MoveRotate 		= 1 << 3,
		StandBy			= 1 << 4,
		UpdateCamera	= 1 << 5,
	}
	
	/// <summary>
	/// Gesture flags that are active now; OnTouchDown sets OnTouch, and the swipe and twist start
	/// handlers set MovePitch and MoveRotate.
	/// </summary>
	private CmdStat			mStatus = CmdStat.None;
	/// <summary>
	/// Pointer position of the last processed event, in Event coordinates; drag, swipe and twist
	/// each measure their step from it, and the end handlers reset it to zero.
	/// </summary>
	private Vector2 		mPrevTouchPosition = Vector2.zero;

	private Camera 			mMainCamera;
	private Transform 		mTrShip;
	/// <summary>
	/// Pivot on the ground plane y = 0, taken from the touch-down ray; panning keeps this point
	/// under the finger and moves it with the camera.
	/// </summary>
	private Vector3			mPosCenter = Vector3.zero;
	
	private const string SHIP_SEQUENCE = "ShipSequence";
	private const string LOBBYSHIP = "Lobby(Ship)";
	private const string LOBBYCOLLIDER = "LobbyCollider";
	
	private const string MONSTER_SPAWN_ROOT = "MonsterSpawnRoot";
	
	private const string LAND = "Land";
	private const string SHIP_PARENT = "Ship";
	private const string DRAGON_SPRITE_CASE = "DragonSpiritCase_Normal";
	
	
	private const string ESSENCE_HATCHERY = "PointEssenceHatchery";
	private const string SPECIAL_SHOP = "PointSpecialShop";
	private const string PARTICLE_OBJECT = "PointParticleRoot";
	private const string NEZZ_POINT = "PointNPCNezz";
	
	private const string SPAWN_LIGHT = "SpawnLight";
	private const string CAMERA = "Camera";
	
	[SerializeField]
	public GameObject mShipBody;
	public GameObject mShipCollider;

	public GameObject mDragonHatcheryPoint;
	public GameObject mDragonHatcheryObj;

	/// <summary>
	/// Prefabs for BuildShipModel's land step, matched by index to its six land names, so this
	/// array needs at least six entries.
	/// </summary>
	public GameObject[] mLand = new GameObject[6];
	
	/// <summary>
	/// Markers that UpdateInitCamera, UpdateParticlePosition and UpdateNezzPosition keep matched
	/// one-to-one and in order with the children of their holder objects.
	/// </summary>
	public List<GameObject> mInitCamPosition = new List<GameObject>();
	public List<GameObject> mParticlePosition = new List<GameObject>();
	public List<GameObject> mNezzPosition = new List<GameObject>();

	/// <summary>
	/// Ends the press and the pan; pitch and rotate flags are left for their own end handlers.
	/// </summary>
	private void OnTouchUp(Event curEvent)
	{
		RemoveStat( CmdStat.OnTouch );
		RemoveStat( CmdStat.MovePosition );
	}
	
	private void OnTouchDrag(Event curEvent)
	{
		// Pans only while a press that started in OnTouchDown is still held.
		if ( false == IsStatOn( CmdStat.OnTouch ) ) {
			return;
		}
		
		// Events with a click count above one are ignored, so a double-click does not pan.
		if ( 1 < curEvent.clickCount)
		{
			return;
		}

		if (mMainCamera != null)
		{
			// Drag mode ( Pann view )
			if (curEvent.delta.magnitude > 0)
			{
				// The returned z is the pivot's depth from the camera, which ScreenToWorldPoint
				// below reuses so the shifted point stays at that depth.
				Vector3 posScreen = mMainCamera.WorldToScreenPoint(mPosCenter);
				Vector2 delta = curEvent.mousePosition - mPrevTouchPosition;
				
				posScreen.x += delta.x;
				// Event coordinates grow downward while screen coordinates grow upward, so the
				// vertical delta is subtracted.
				posScreen.y -= delta.y;
				
				Vector3 posNext = mMainCamera.ScreenToWorldPoint(posScreen);
				

				// The offset is pivot minus shifted point, so the camera moves opposite to the
				// finger and the ground appears to follow it.
				Vector3 dif = mPosCenter - posNext;
					
				// Movements of 0.0001 units or less move nothing and leave the MovePosition flag
				// unset, but the previous position below is still updated.
				if ( 0.0001f < dif.magnitude )
				{
					MoveCamera( dif );
					
					if( false == IsStatOn( CmdStat.MovePosition ) )
						AddStat( CmdStat.MovePosition );
				}
				mPrevTouchPosition = curEvent.mousePosition;
			}
		}
	}

	private void OnTouchDown(Event curEvent)
	{
		AddStat( CmdStat.OnTouch );
		mPrevTouchPosition = curEvent.mousePosition;
		
		if ( null != mMainCamera )
		{
			// center
			IntersectResult result = new IntersectResult();
			
			// Horizontal ground plane through the origin; the touched point on it becomes the pan
			// pivot.
			Plane pl = new Plane(new Vector3(0,1,0), new Vector3(0,0,0));
			
			Ray curRay = mMainCamera.ScreenPointToRay(curEvent.mousePosition);
			
			// If the ray misses the plane, for example when it points above the horizon, the old
			// pivot is kept.
			if ( IntersectRayPlane( curRay, pl, ref result, 0.0000001f ) == IntersectResult.IntersectType.IntersectNormal )
			{
				mPosCenter = result.position;
			}
			RemoveStat( CmdStat.MovePosition );
		}
		
	}
	
	private void OnSwipe(Event curEvent)
	{
		if( IsStatOn ( CmdStat.MovePitch) )
		{
			// The angle between the previous and the current view rays gives a pitch step that
			// matches the pointer's travel in view angle.
			Ray prevRay = mMainCamera.ScreenPointToRay(mPrevTouchPosition);
			Ray curRay = mMainCamera.ScreenPointToRay(curEvent.mousePosition);
			
			float angleDir = 1.0f;
			
			// A larger Event y means the pointer moved down the screen, which gives a negative
			// angle.
			if ( mPrevTouchPosition.y < curEvent.mousePosition.y )
				angleDir = -1.0f;
			
			float angle = angleDir * Vector3.Angle( prevRay.direction, curRay.direction );
			
			OnPitchToCamera(angle);
			mPrevTouchPosition = curEvent.mousePosition;
		}
	}
	
	/// <summary>
	/// Only the first start event records the anchor position; repeated starts while pitching are
	/// ignored.
	/// </summary>
	private void OnSwipeStart(Event curEvent)
	{
		if( false == IsStatOn( CmdStat.MovePitch ) )
		{
			AddStat( CmdStat.MovePitch );
			mPrevTouchPosition = curEvent.mousePosition;	
		}
	}
	
	private void OnSwipeEnd(Event curEvent)
	{
		RemoveStat( CmdStat.MovePitch );
		mPrevTouchPosition = Vector2.zero;
	}
	
	private void OnTwist(Event curEvent)
	{
		if( IsStatOn ( CmdStat.MoveRotate) )
		{
			Ray prevRay = mMainCamera.ScreenPointToRay(mPrevTouchPosition);
			Ray curRay = mMainCamera.ScreenPointToRay(curEvent.mousePosition);
			
			// The sign of the cross product's y component shows whether the pointer moved
			// clockwise or counterclockwise about the vertical axis; values of 0.00001 or less
			// count as negative.
			Vector3 vecProduct = Vector3.Cross( prevRay.direction, curRay.direction );
			float angleDir = ( 0.00001f < vecProduct.y ) ? 1.0f : -1.0f;
			
			float angle = angleDir * Vector3.Angle( prevRay.direction, curRay.direction );
			RotateWorldByCamera(angle);

			mPrevTouchPosition = curEvent.mousePosition;
		}
	}
	
	private void OnTwistStart(Event curEvent)
	{
		if( false == IsStatOn( CmdStat.MoveRotate ) )
		{
			AddStat( CmdStat.MoveRotate );
			mPrevTouchPosition = curEvent.mousePosition;
		}
	}
	
	private void OnTwistEnd(Event curEvent)
	{
		RemoveStat( CmdStat.MoveRotate );
		mPrevTouchPosition = Vector2.zero;		
	}
	
	/// <summary>
	/// Only x and z change, so camera height and the pivot's y on the ground plane are kept; moving
	/// the pivot by the same amount keeps it under the same screen point for the next drag step.
	/// </summary>
	private void MoveCamera(Vector3 delta)
	{
		if (mMainCamera != null)
		{
			Vector3 posNext = mMainCamera.transform.position;
			
			posNext.x += delta.x;
			posNext.z += delta.z;
			
			mMainCamera.transform.position = posNext;
			
			mPosCenter.x += delta.x;
			mPosCenter.z += delta.z;
		}
	}
	
	/// <summary>
	/// Orbits the camera about the world Y axis through the origin: its position and its facing are
	/// both rotated by the same angle.
	/// </summary>
	private void RotateWorldByCamera( float angle )
	{
		if (  mTrShip != null && mMainCamera != null )
		{
			Matrix4x4 rotatedPivot = Matrix4x4.identity;
			// Pure yaw matrix with no translation, so MultiplyPoint rotates the position about the
			// origin.
			rotatedPivot.SetTRS( Vector3.zero, Quaternion.Euler( new Vector3(0,angle, 0)), Vector3.one );
			
			Vector3 curCameraPos = mMainCamera.transform.position;
			curCameraPos = rotatedPivot.MultiplyPoint(curCameraPos);
			mMainCamera.transform.position = curCameraPos;
			
			
			Matrix4x4 cameraCurMat = mMainCamera.transform.localToWorldMatrix;
			
			
			// Pre-multiplying applies the yaw in world space on top of the camera's current
			// orientation; column 2 is the new forward and column 1 the new up, and LookRotation
			// rebuilds the rotation from them.
			Matrix4x4 res = rotatedPivot * cameraCurMat;
			
			Quaternion nextRot = Quaternion.LookRotation( res.GetColumn(2), res.GetColumn(1) );
			
			mMainCamera.transform.localRotation = nextRot;
			
		}
	}
	
	private void OnPitchToCamera(float angle )
	{
		if (mMainCamera != null)
		{
			// Transform.Rotate works in local space by default, so this tilts the camera about its
			// own X axis.
			mMainCamera.transform.Rotate( new Vector3( angle,0, 0 ) );			
		}
	}
	
	/// <summary>
	/// Parent is set in the initializer before the local values, so localPosition and localRotation
	/// are relative to trParent; localRot is in Euler degrees.
	/// </summary>
	private GameObject AddNewObject(string name, Transform trParent, Vector3 localPos = new Vector3(), Vector3 localRot = new Vector3())
	{
		return new GameObject(name) { 
			transform = { 
				parent = trParent
				, localPosition = localPos
				, localRotation = Quaternion.Euler(localRot) } };
	}
	
	/// <summary>
	/// Makes the serialized list and the children of "PointInitCamera" both hold exactly targetNum
	/// markers named InitCamera-1 to InitCamera-N. For example, with targetNum 3, a list of 1 and 2
	/// children: slot 0 takes child 0, slot 1 appends child 1, and slot 2 creates a new child.
	/// </summary>
	public void UpdateInitCamera( int targetNum )
	{
		// GameObject.Find returns null when no active object has this name; the holder is then
		// created under Lobby(Ship), which must exist for this line to work.
		GameObject parent = GameObject.Find ("PointInitCamera");
		
		if( null == parent )
		{
			GameObject goLobby = GameObject.Find(LOBBYSHIP);
			parent = new GameObject("PointInitCamera");
			parent.transform.parent = goLobby.transform;
		}
		Transform trParent = parent.transform;
		
		if( null != trParent )
		{
			for( int iChild = 0; iChild < targetNum; iChild++ )
			{	
				string objName = string.Format("InitCamera-{0}", iChild + 1);

				// insert change object.
				if ( iChild < mInitCamPosition.Count )
				{
					Transform tr = null;

					// if Trs child object is not null, we should use it.
					if ( iChild < trParent.childCount )
					{
						// A child at this index is used before the list's own entry, so the
						// hierarchy order wins.
						tr = trParent.GetChild(iChild);
					}
					else
					{
						if ( mInitCamPosition[iChild] != null )
						{
							// A list object used here keeps its current parent.
							tr = mInitCamPosition[iChild].transform;
						}
						else
						{
							tr = AddNewObject(objName, trParent
							                  , Vector3.zero, Vector3.zero).transform;
						}							
					}
					
					// UI List의 Object와 Child Object의 차이점을 맞춰준다.
					if( mInitCamPosition[iChild] != tr.gameObject )
					{
						mInitCamPosition[iChild] = tr.gameObject;
					}
					
					// 이름을 체크해서 맞춰준다.
					if( false == tr.name.Equals( objName ) )
						tr.name = objName;
				}
				else
				{
					// 추가
					GameObject go = null;
					if ( iChild >= trParent.childCount )
					{
						// New markers start 19 units up and 20 back, pitched down 45 degrees,
						// relative to the holder.
						go = AddNewObject(objName, trParent, new Vector3(0,19, -20)
						                  , new Vector3(45,0,0));
					}
					else
					{
						// 차일드가 있다면 일단 붙여준다.
						go = trParent.GetChild(iChild).gameObject;
					}
					mInitCamPosition.Add( go );
				}
			}
			
			// 갯수가 추가 되었으면, UI List 수를 조정하지 않고 Child로 반영만 했으므로, 개수를 맞춰준다.
			if (trParent.childCount > targetNum)
			{
				// Deletes from the last child down, so the indices below the one removed stay
				// valid while the loop runs.
				for (int iChild = trParent.childCount - 1; iChild >= targetNum; iChild--)
				{
					Transform tr = trParent.GetChild(iChild);
					if (tr.gameObject != null)
					{
						DestroyImmediate(tr.gameObject);
					}
				}
			}
			
			// 갯수가 다운되었으면, UI List가 늦게 Update 되므로 개수를 맞춰준다.
			if (mInitCamPosition.Count > targetNum)
			{
				// Cuts off list entries past targetNum; a targetNum of 0 empties both the list and
				// the holder.
				mInitCamPosition.RemoveRange(targetNum, mInitCamPosition.Count - targetNum);
			}
		}
	}
	
	/// <summary>
	/// Works like UpdateInitCamera, but for Particle-N markers under PointParticleRoot; new markers
	/// start at the holder's origin with no rotation.
	/// </summary>
	public void UpdateParticlePosition( int targetNum )
	{
		GameObject parent = GameObject.Find (PARTICLE_OBJECT);
		
		if( null == parent )
		{
			GameObject goLobby = GameObject.Find(LOBBYSHIP);
			parent = new GameObject(PARTICLE_OBJECT);
			parent.transform.parent = goLobby.transform;
		}
		Transform trParent = parent.transform;
		
		if( null != trParent )
		{
			for( int iChild = 0; iChild < targetNum; iChild++ )
			{	
				string objName = string.Format("Particle-{0}", iChild + 1);

				// insert change object.
				if ( iChild < mParticlePosition.Count )
				{
					Transform tr = null;

					// if Trs child object is not null, we should use it.
					if ( iChild < trParent.childCount )
					{
						tr = trParent.GetChild(iChild);
					}
					else
					{
						if ( mParticlePosition[iChild] != null )
						{
							tr = mParticlePosition[iChild].transform;
						}
						else
						{
							tr = AddNewObject(objName, trParent
							                  , Vector3.zero, Vector3.zero).transform;
						}							
					}
					
					// UI List의 Object와 Child Object의 차이점을 맞춰준다.
					if( mParticlePosition[iChild] != tr.gameObject )
					{
						mParticlePosition[iChild] = tr.gameObject;
					}
					
					// 이름을 체크해서 맞춰준다.
					if( false == tr.name.Equals( objName ) )
						tr.name = objName;
				}
				else
				{
					// 추가
					GameObject go = null;
					if ( iChild >= trParent.childCount )
					{
						go = AddNewObject(objName, trParent);
					}
					else
					{
						// 차일드가 있다면 일단 붙여준다.
						go = trParent.GetChild(iChild).gameObject;
					}
					mParticlePosition.Add( go );
				}
			}
			
			// 갯수가 추가 되었으면, UI List 수를 조정하지 않고 Child로 반영만 했으므로, 개수를 맞춰준다.
			if (trParent.childCount > targetNum)
			{
				for (int iChild = trParent.childCount - 1; iChild >= targetNum; iChild--)
				{
					Transform tr = trParent.GetChild(iChild);
					if (tr.gameObject != null)
					{
						DestroyImmediate(tr.gameObject);
					}
				}
			}
			
			// 갯수가 다운되었으면, UI List가 늦게 Update 되므로 개수를 맞춰준다.
			if (mParticlePosition.Count > targetNum)
			{
				mParticlePosition.RemoveRange(targetNum, mParticlePosition.Count - targetNum);
			}
		}
	}	

	/// <summary>
	/// Works like UpdateInitCamera, but for Nezz markers under PointNPCNezz; new markers start at
	/// the holder's origin.
	/// </summary>
	public void UpdateNezzPosition( int targetNum )
	{
		GameObject parent = GameObject.Find (NEZZ_POINT);
		
		if( null == parent )
		{
			GameObject goLobby = GameObject.Find(LOBBYSHIP);
			parent = new GameObject(NEZZ_POINT);
			parent.transform.parent = goLobby.transform;
		}
		Transform trParent = parent.transform;
		
		if( null != trParent )
		{
			for( int iChild = 0; iChild < targetNum; iChild++ )
			{	
				// Index numbers are padded to two digits, so index 0 gives "Nezz_Idle01" and index
				// 9 gives "Nezz_Idle10".
				string objName = string.Format("Nezz_Idle{0}", (iChild+1).ToString("00"));

				// insert change object.
				if ( iChild < mNezzPosition.Count )
				{
					Transform tr = null;

					// if Trs child object is not null, we should use it.
					if ( iChild < trParent.childCount )
					{
						tr = trParent.GetChild(iChild);
					}
					else
					{
						if ( mNezzPosition[iChild] != null )
						{
							tr = mNezzPosition[iChild].transform;
						}
						else
						{
							tr = AddNewObject(objName, trParent
							                  , Vector3.zero, Vector3.zero).transform;
						}							
					}
					
					// UI List의 Object와 Child Object의 차이점을 맞춰준다.
					if( mNezzPosition[iChild] != tr.gameObject )
					{
						mNezzPosition[iChild] = tr.gameObject;
					}
					
					// 이름을 체크해서 맞춰준다.
					if( false == tr.name.Equals( objName ) )
						tr.name = objName;
				}
				else
				{
					// 추가
					GameObject go = null;
					if ( iChild >= trParent.childCount )
					{
						go = AddNewObject(objName, trParent);
					}
					else
					{
						// 차일드가 있다면 일단 붙여준다.
						go = trParent.GetChild(iChild).gameObject;
					}
					mNezzPosition.Add( go );
				}
			}
			
			// 갯수가 추가 되었으면, UI List 수를 조정하지 않고 Child로 반영만 했으므로, 개수를 맞춰준다.
			if (trParent.childCount > targetNum)
			{
				for (int iChild = trParent.childCount - 1; iChild >= targetNum; iChild--)
				{
					Transform tr = trParent.GetChild(iChild);
					if (tr.gameObject != null)
					{
						DestroyImmediate(tr.gameObject);
					}
				}
			}
			
			// 갯수가 다운되었으면, UI List가 늦게 Update 되므로 개수를 맞춰준다.
			if (mNezzPosition.Count > targetNum)
			{
				mNezzPosition.RemoveRange(targetNum, mNezzPosition.Count - targetNum);
			}
		}
	}	
	
	
	/// <summary>
	/// Builds the lobby hierarchy step by step; at each step a child is found by name and is
	/// created or instantiated only if missing, so running it again adds no duplicates.
	/// </summary>
	public void BuildShipModel()
	{
		string path = string.Empty;
		
		GameObject go = null;
		GameObject goLobby = null;
		Transform tr = null;
		
		// Both prefabs are required; without them the method logs an error and builds nothing.
		if(null == mShipBody || null == mShipCollider)
		{
			CloverLog.LogError("Ship body or collider is empty");
			return;
		}				
		
		// 1. Find Lobby
		goLobby = GameObject.Find(LOBBYSHIP);
		if (goLobby == null)
		{
			goLobby = new GameObject(LOBBYSHIP);
		}
		
		// 2. LobbyCollider
		tr = goLobby.transform.Find(LOBBYCOLLIDER);
		// The collider and, later, the ship body and spirit case are instantiated and parented
		// only when first created; existing ones are left as they are.
		if (tr == null)
		{
			////////////////////////////
			// 껍질
			go = GameObject.Instantiate(mShipCollider) as GameObject;
			go.name = LOBBYCOLLIDER;
			go.transform.parent = goLobby.transform;
		}
		
		// 3. MonsterSpawnRoot
		GameObject goMonsterRoot = null;
		Transform trMonsterSpawn = goLobby.transform.Find(MONSTER_SPAWN_ROOT);
		if (trMonsterSpawn == null)
		{
			goMonsterRoot = new GameObject(MONSTER_SPAWN_ROOT);
		}
		else
		{
			goMonsterRoot = trMonsterSpawn.gameObject;
		}
		// Found or created, the root is always reparented under the lobby, which also adopts a
		// newly created root that would otherwise sit at scene top level.
		goMonsterRoot.transform.parent = goLobby.transform;
		
		
		string[] arrMonsterSpawn = { "SpawnCube", "NPCPos", "MasterPos" , "RepresentativeMonsterPos" };
		
		for ( int i = 0; i < arrMonsterSpawn.Length; i++)
		{
			tr = goMonsterRoot.transform.Find(arrMonsterSpawn[i]);
			if (tr == null)
			{
				go = new GameObject(arrMonsterSpawn[i]);
			}
			else
			{
				go = tr.gameObject;
			}
			
			go.transform.parent = goMonsterRoot.transform;
		}
		
		// 4. Land		
		GameObject goLand = null;
		Transform trLand = goLobby.transform.Find(LAND);
		if (trLand == null)
		{
			goLand = new GameObject(LAND);
		}
		else
		{
			goLand = trLand.gameObject;
		}
		goLand.transform.parent = goLobby.transform;
		
		string[] arrLand = { "Sea_B_Lobby", "DistantCloud_W_Lobby", "MiddleCloud1_W_Lobby", "Sky_B_Lobby", "MiddleCloud2_W_Lobby", "SeaLand_B_Lobby" };
		
		for ( int i = 0; i < arrLand.Length; i++)
		{
			tr = goLand.transform.Find(arrLand[i]);
			if (tr == null)
			{
				// arrLand[i] names the instance of mLand[i], so the two arrays must stay in the
				// same order.
				go = (GameObject)GameObject.Instantiate( mLand[i] );
				go.name = arrLand[i];
			}
			else
			{
				go = tr.gameObject;
			}
			
			go.transform.parent = goLand.transform;
		}
		
		// 5. Ship		
		// 껍질 컴퍼넌트 + 모델
		tr = goLobby.transform.Find(SHIP_PARENT);
		if (tr == null)
		{
			go = GameObject.Instantiate(mShipBody) as GameObject;
			go.name = SHIP_PARENT;
			go.transform.parent = goLobby.transform;
		}
		
		
		// 6. DragonSpiriteCase
		tr = goLobby.transform.Find(DRAGON_SPRITE_CASE);
		if (tr == null)
		{
			// Loads the prefab from a Resources folder by path.
			path = string.Format("Item/DragonSpiritCase/{0}", "DragonSpiritCase_Normal" );
			go = GameObject.Instantiate(Resources.Load(path, typeof(GameObject))) as GameObject;
			go.name = DRAGON_SPRITE_CASE;
			go.transform.parent = goLobby.transform;
		}
		
		
		
		
		// 7. Hatching Point // Special Shop // Particle Root
		string[] arrSpecialPoint = { ESSENCE_HATCHERY, SPECIAL_SHOP };

		
		for ( int i = 0; i < arrSpecialPoint.Length; i++)
		{
			GameObject goRoot = null;
			// Both the hatchery and the special-shop points go under one shared
			// PointEssenceHatcheryRoot, which UpdateHatcheryPoint also looks up by name.
			tr = goLobby.transform.Find("PointEssenceHatcheryRoot");
			if (tr == null)
			{
				goRoot = new GameObject("PointEssenceHatcheryRoot");
			}
			else
			{
				goRoot = tr.gameObject;
			}
			goRoot.transform.parent = goLobby.transform;
			
			tr = goRoot.transform.Find(arrSpecialPoint[i]);
			if (tr == null)
			{
				go = new GameObject(arrSpecialPoint[i]);
			}
			else
			{
				go = tr.gameObject;
			}
			
			go.transform.parent = goRoot.transform;
		}

		
		// Separate holder for the fixed particle points, named with a doubled "Root" suffix so it
		// is not confused with PointParticleRoot, the holder used by UpdateParticlePosition.
		GameObject goPointParticleRoot = null;
		tr = goLobby.transform.Find("PointParticleRootRoot");
		if (tr == null)
		{
			goPointParticleRoot = new GameObject("PointParticleRootRoot");
		}
		else
		{
			goPointParticleRoot = tr.gameObject;
		}
		goPointParticleRoot.transform.parent = goLobby.transform;
		string[] arrParticlePoint = { 	
			"PointShipStone"
			,"PointShipBigTree"
			,"PointShipSmallTree"
		};
		
		
		for ( int i = 0; i < arrParticlePoint.Length; i++)
		{
			tr = goPointParticleRoot.transform.Find(arrParticlePoint[i]);
			if (tr == null)
			{
				go = new GameObject(arrParticlePoint[i]);
			}
			else
			{
				go = tr.gameObject;
			}
			
			go.transform.parent = goPointParticleRoot.transform;
		}

		// 8. NezzPosition
		tr = goLobby.transform.Find(NEZZ_POINT);
		// Creates the PointNPCNezz holder that UpdateNezzPosition fills.
		if (tr == null)
		{
			go = new GameObject(NEZZ_POINT);
		}
		else
		{
			go = tr.gameObject;
		}
		go.transform.parent = goLobby.transform;
		
		// 9. Spawn Light
		tr = goLobby.transform.Find(SPAWN_LIGHT);
		if (tr == null)
		{
			go = new GameObject(SPAWN_LIGHT);
		}
		else
		{
			go = tr.gameObject;
		}
		go.transform.parent = goLobby.transform;
		
		// 10. Camera
		tr = goLobby.transform.Find(CAMERA);
		// Adds a plain GameObject named "Camera"; no Camera component is added here.
		if (tr == null)
		{
			go = new GameObject(CAMERA);
		}
		else
		{
			go = tr.gameObject;
		}
		go.transform.parent = goLobby.transform;
	}
	
	/// <summary>
	/// Copies local pose values only, so the camera shows the marker's view in world space only
	/// when both share the same parent frame.
	/// </summary>
	public void ViewInitCamera( GameObject goCam )
	{
		if (mMainCamera != null)
		{
			mMainCamera.transform.localPosition = goCam.transform.localPosition;
			mMainCamera.transform.localRotation = goCam.transform.localRotation;
		}
	}

	
	/// <summary>
	/// Saves the camera's current local pose into the marker, the reverse of ViewInitCamera.
	/// </summary>
	public void ApplyInitCamera( GameObject goCam )
	{
		if (mMainCamera != null)
		{
			goCam.transform.localPosition = mMainCamera.transform.localPosition;
			goCam.transform.localRotation = mMainCamera.transform.localRotation;
		}
	}	
	
	
	
	/// <summary>
	/// Keeps the camera's rotation and places it so the target sits 10 units straight ahead along
	/// its view axis.
	/// </summary>
	public void ViewObject( GameObject goParticle )
	{
		if (mMainCamera != null && goParticle != null)
		{
			Vector3 offset = Vector3.zero;
			Matrix4x4 offsetRot = Matrix4x4.identity;
			
			offset.z = -10.0f;
			
			offsetRot.SetTRS( Vector3.zero, mMainCamera.transform.localRotation, Vector3.one);
			
			// Rotating (0, 0, -10) by the camera rotation gives a point 10 units behind along its
			// back direction; with no rotation the camera ends at target position minus 10 on z.
			offset = offsetRot.MultiplyPoint( offset );			
			
			mMainCamera.transform.position = goParticle.transform.position + offset;
		}
	}	
	
	/// <summary>
	/// parent must not be null, because its transform is read without a check.
	/// </summary>
	public void UpdateNezzAnimation( GameObject parent, GameObject goNezzOrg )
	{
		if (goNezzOrg != null)
		{
			GameObject goClone = GameObject.Instantiate(goNezzOrg) as GameObject;
			// Renaming to the source name drops the "(Clone)" suffix that Instantiate adds.
			goClone.name = goNezzOrg.name;
			goClone.transform.parent = parent.transform;
			// Returns the existing BoxCollider or adds one, so repeated calls do not stack
			// colliders.
			BoxCollider Collider = NGUITools.AddMissingComponent<BoxCollider>(goClone);
			
			if (Collider != null)
			{
				Vector3 center = Vector3.zero;
				Vector3 size = new Vector3(1.2f, 1.2f, 1.2f);
				// A 1.2-unit cube raised 0.32 above the clone's pivot gives it a touch target.
				center.y = 0.32f;
				Collider.center = center;
				Collider.size = size;
			}
		}
	}	
	
	/// <summary>
	/// Makes sure the hatchery root and point exist, then replaces any previous spawned object with
	/// a new instance of goSrc placed at the point.
	/// </summary>
	public void UpdateHatcheryPoint(GameObject goSrc)
	{
		GameObject goLobby = GameObject.Find(LOBBYSHIP);
		
		string nameParent = "PointEssenceHatcheryRoot";
		GameObject goHatcheryPointRoot = GameObject.Find ( nameParent );
		
		if (goHatcheryPointRoot == null)
		{
			goHatcheryPointRoot = new GameObject (nameParent);
			
			if (goLobby != null)
			{
				goHatcheryPointRoot.transform.parent = goLobby.transform;
			}
		}
		
		// Lookup is by name in the whole scene, so a matching object under any parent is taken.
		mDragonHatcheryPoint = GameObject.Find (ESSENCE_HATCHERY);
		
		if (mDragonHatcheryPoint == null)
		{
			mDragonHatcheryPoint = new GameObject (ESSENCE_HATCHERY);
			mDragonHatcheryPoint.transform.parent = goHatcheryPointRoot.transform;
		}
		
		
		
		if (goSrc != null)
		{
			if (mDragonHatcheryObj != null)
			{
				// The old instance is destroyed first so only one stays in the lobby.
				DestroyImmediate (mDragonHatcheryObj);
			}
			
			mDragonHatcheryObj = Instantiate (goSrc) as GameObject;
			
			if (mDragonHatcheryObj != null)
			{
				if (goLobby != null)
				{
					mDragonHatcheryObj.transform.parent = goLobby.transform;
				}
				
				mDragonHatcheryObj.name = DRAGON_SPRITE_CASE;
			}
			
			
			// Local values are copied from a point under the hatchery root onto an object parented
			// to the lobby, so they match in world space only when the two parents share a frame.
			mDragonHatcheryObj.transform.localPosition = mDragonHatcheryPoint.transform.localPosition;
			mDragonHatcheryObj.transform.localRotation = mDragonHatcheryPoint.transform.localRotation;
		}
		
	}

	/// <summary>
	/// Setting a flag that is already on leaves the state unchanged.
	/// </summary>
	private void AddStat( CmdStat add ) {
		mStatus |= add;
	}
	
	/// <summary>
	/// Clears only the given bits, leaving the others as they were.
	/// </summary>
	private void RemoveStat( CmdStat del ) {
		mStatus = mStatus & ~del;
	}
	
	/// <summary>
	/// True only when every bit of check is set; for example, with OnTouch|MovePitch set, checking
	/// MovePitch gives true, while checking CmdStat.None always gives true.
	/// </summary>
	private bool IsStatOn( CmdStat check ) {
		if ( ( mStatus & check) == check )
			return true;
		return false;
	}

	
	/// <summary>
	/// Returns IntersectNormal with the hit point when the ray meets the plane in front of its
	/// origin; otherwise it returns IntersectNone.
	/// </summary>
	private IntersectResult.IntersectType IntersectRayPlane(Ray ray, Plane pl, ref IntersectResult result, float tol = 0.0000001f)
	{
		// A cosine near zero means the ray runs parallel to the plane, so the hit test is skipped.
		float Vn = Vector3.Dot(pl.normal, ray.direction);
		
		result.Reset();
		
		if (Mathf.Abs(Vn) > tol) {
			Vector3 V0 = pl.normal * pl.distance;

			Vector3 w0 = V0 - ray.origin;
			// Solves origin + t·direction on the plane: with origin (0,10,0), direction (0,-1,0)
			// and the y = 0 plane, Vn is -1, the dot product is -10, t is 10 and the hit is
			// (0,0,0).
			result.param = Vector3.Dot(w0, pl.normal) / Vn;
			
			// Hits behind the origin, or within tol of it, are rejected.
			if (result.param > tol)
			{
				result.position = ray.origin + ray.direction * result.param;
				return IntersectResult.IntersectType.IntersectNormal;
			}
		}
		return IntersectResult.IntersectType.IntersectNone;
	}
	
	
	private void OnPrepositionTest()
	{
		Matrix4x4 tr = Matrix4x4.identity;
		Vector3 rootPos = new Vector3(0.8144794f,0f,-2.098279f);
		Vector3 rootRot = new Vector3(0f,144.6166f, 0f);

		
		
		Vector3 cameraPos = new Vector3(0.13f,10.0627f,-20.96483f);
		Vector3 cameraRot = new Vector3(26.44982f,0f,0f);
		
		tr.SetTRS(rootPos, Quaternion.Euler( rootRot ), Vector3.one);
		
		
		
		cameraPos = tr.inverse.MultiplyPoint( cameraPos );
		
		mMainCamera.transform.localPosition = cameraPos;
		
		mMainCamera.transform.localRotation = Quaternion.Euler( new Vector3(cameraRot.x, -rootRot.y, 0f) );
		
	}

}
