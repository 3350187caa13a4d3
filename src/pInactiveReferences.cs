/*
 * Collects effect objects, coin and prize objects, materials, cannon, shield and umbrella parts,
 * jungle pieces and event prizes for other code to read. Comments in the class group these fields
 * by kind. Every member is a public serialized field, and the class runs no code, so nothing
 * checks that a slot is filled. A missing assignment shows up only when a reader uses the null
 * reference.
 */
using UnityEngine;
using System.Collections.Generic;

public class pInactiveReferences : MonoBehaviour {
	public GameObject zombieHelper;
	//pfx reference
	public GameObject pfx_special_spawn;//pfx
	public GameObject pfx_karma_glow;
	public GameObject pfx_karmaShine;//pfx
	public GameObject pfx_portal;//pfx
	public GameObject pfx_groundImpact;//pfx
	public GameObject pfx_prizeSpawn;//pfx
	public GameObject pfx_prizeCollect;//pfx
	/// <summary>
	/// These are red, regular and jungle-regular coin materials. pCoinState keeps its own red and
	/// regular pair on each coin, so the two sets are assigned independently.
	/// </summary>
	public Material mat_red_coin;
	public Material mat_regular_coin;
	public Material mat_jungle_regular_coin;
	public GameObject coinSmall;//object
	public GameObject coinTypeBonus;//object
	public GameObject coinTypeXP;//object
	public GameObject coinTypeMagnet;//object
	public GameObject coinTypeKarma;//object
	public GameObject coinTypeBlitz;//object
	public GameObject coinTypeComet;//object
	public GameObject coinTypeSidePortal;//object
	public GameObject coinTypePrize;//object
	public GameObject coinTypePremium;//object
	public GameObject coinTypeJoker;//object
	public GameObject coinTypeBurnt;//object
	/// <summary>
	/// There are ten separate lists rather than one indexed collection, so code that picks a prize
	/// set by number has to map each number to its field itself. Any of the lists may be empty.
	/// </summary>
	public List<GameObject> prizeOne;
	public List<GameObject> prizeTwo;
	public List<GameObject> prizeThree;
	public List<GameObject> prizeFour;
	public List<GameObject> prizeFive;
	public List<GameObject> prizeSix;
	public List<GameObject> prizeSeven;
	public List<GameObject> prizeEight;
	public List<GameObject> prizeNine;
	public List<GameObject> prizeTen;
	public GameObject PrizeBox;//object
	public GameObject collectZone;//object
	public GameObject deadZone;//object 
	public GameObject cometFall;//object
	public GameObject coin25;//object
	public GameObject potion;//object
	public GameObject quakePlate;//object
	public GameObject cam;//object
	public GameObject quakePresence;//object
	public GameObject spinToken;
	
	/// <summary>
	/// Cannon parts come as left and right pairs plus mid and max markers, with three flares per
	/// side. The umbrella fields below repeat the same Left/Right Max, Mid and Source naming.
	/// </summary>
	public GameObject cannonRightMesh;
	public GameObject cannonLeftMesh;
	public GameObject cannonLeftMax;
	public GameObject cannonRightMax;
	public GameObject cannonMid;
	public GameObject cannonLeftSource;
	public GameObject cannonRightSource;
	public GameObject cannonMissile;
	public GameObject cannonFlareL1;
	public GameObject cannonFlareL2;
	public GameObject cannonFlareL3;
	public GameObject cannonFlareR1;
	public GameObject cannonFlareR2;
	public GameObject cannonFlareR3;
	public GameObject cannonSmoke;
	public GameObject cannonCoinFireEffect;
	
	/// <summary>
	/// There are three shield objects per side, followed by one wall per side.
	/// </summary>
	public GameObject shieldLeft1;
	public GameObject shieldLeft2;
	public GameObject shieldLeft3;
	public GameObject shieldRight1;
	public GameObject shieldRight2;
	public GameObject shieldRight3;
	
	public GameObject shieldLeftWall;
	public GameObject shieldRightWall;
	public GameObject dozerGlow;
	public GameObject dozerGlow1;
	public GameObject dozerGlow2;
	
	public GameObject tornado;
	
	public GameObject spirtLevel1;
	public GameObject spirtLevel2;
	public GameObject spirtLevel3;
	
	public GameObject portalCollectZone;
	public GameObject portalCoinFirWork;
	//Dozer
	public GameObject dozer;
	
	public GameObject[] umbrellas;
	public GameObject umbrellaLeftMax;
	public GameObject umbrellaRightMax;
	public GameObject umbrellaMid;
	public GameObject umbrellaLeftSource;
	public GameObject umbrellaRightSource;

	public GameObject fence;
	//jungle door
	public GameObject jungleDoorFlare1;
	public GameObject jungleDoorFlare2;

	public GameObject pigmyMeshLeft;
	public GameObject pigmyMeshRight;

	/// <summary>
	/// These are dummy-ball lists, one per side, held as Lists so their counts can vary.
	/// </summary>
	public List<GameObject> leftDummyBalls;
	public List<GameObject> rightDummyBalls;

	public GameObject[] eventPrize;
	public GameObject eventParticles;
	public GameObject scienceEventPrefab; 
	public GameObject scienceEventParticals;
	public GameObject concertEventPrefab; 
	public GameObject concertEventParticals;
}
