/*
 * Holds the asset table and running state of the Loader component. Public fields are serialized by
 * Unity and filled in the Inspector: audio clips, character and unicycle prefabs in sets numbered
 * 1 to 8, held-object prefabs with gold twins, and floor prefabs for each theme. Private fields
 * keep the spawned instances, the chosen prefab for each role, lane counters, random rolls,
 * positions, statistics and secret-unlock progress, and they start at their C# defaults. The
 * static fields keep their values across scene loads, unlike the instance fields. The groups run
 * in parallel by suffix number or offset, so changing one group's size means changing its partners
 * and the matching length constants too.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System; 
using UnityEngine.SceneManagement; 

public partial class Loader : MonoBehaviour {
    /// <summary>
    /// Audio assets start here. Each public AudioClip is assigned in the Inspector, and a field
    /// left unassigned stays null. The character clips open with the same cow, pig, trex,
    /// kylethellama sequence as the character prefab sets further down, but the two lists do not
    /// share every stem: there are ukuleleClip and jawsClip here and konaPrefab and sharksuitPrefab
    /// there. Match a clip to a set by checking both lists, not by position.
    /// </summary>
    public AudioClip cowClip;
    public AudioClip pigClip;
    public AudioClip trexClip;
    public AudioClip kylethellamaClip;
    public AudioClip squirrelClip;
    public AudioClip robberClip; 
    public AudioClip armyDudeClip;  
    /// <summary>
    /// Three effect clips sit in the middle of the character clips. They share stems with the
    /// effect prefabs declared later: waterSplashPrefab, and the windowCrash particle prefabs with
    /// the windowCrashSelection slot. Inserting a character clip here does not shift anything,
    /// because every field is bound by name rather than by index.
    /// </summary>
    public AudioClip bulletShootClip;
    public AudioClip waterSplashSound;
    public AudioClip windowCrashSound; 
    public AudioClip cavemanClip;
    public AudioClip mimeClip; 
    public AudioClip mountainManClip;
    public AudioClip yetiClip; 
    public AudioClip ninjaClip;
    public AudioClip golferClip; 
    public AudioClip chickenClip;
    public AudioClip cookClip;
    public AudioClip genghisClip;
    public AudioClip babyClip;
    public AudioClip footballerClip;
    public AudioClip unicornClip;
    public AudioClip alienClip;
    public AudioClip dogClip;
    public AudioClip luchadorClip;
    public AudioClip magicianClip;
    public AudioClip clownClip;
    public AudioClip creepyClownClip;
    public AudioClip botClip;
    public AudioClip ratClip;
    public AudioClip sheriffClip;
    public AudioClip constructionClip;
    public AudioClip detectiveClip;
    public AudioClip penguinClip;
    public AudioClip discoClip;
    public AudioClip wolfClip;
    public AudioClip yesManClip;
    public AudioClip wizardClip;
    public AudioClip samuraiClip;
    public AudioClip pingpongClip;
    public AudioClip elvisClip;
    public AudioClip hockeyClip;
    public AudioClip sheepClip;
    public AudioClip robinhoodClip;
    public AudioClip soccerClip;
    public AudioClip coyoteClip;
    public AudioClip judgeClip;
    public AudioClip dentistClip;
    public AudioClip basketballClip;
    public AudioClip eskimoClip; 
    public AudioClip hipsterClip;
    public AudioClip tennisClip;
    public AudioClip plumberClip;
    public AudioClip godfatherClip;
    public AudioClip lumberjackClip;
    public AudioClip rockstarClip;
    public AudioClip pilotClip;
    public AudioClip stewartClip;
    public AudioClip policeClip;
    public AudioClip fireClip;
    public AudioClip vikingClip;
    public AudioClip mormonClip;
    public AudioClip hunterClip;
    public AudioClip sasqClip;
    public AudioClip grimClip;
    public AudioClip jackClip;
    public AudioClip queenClip;
    public AudioClip kingClip;
    public AudioClip lifeguardClip;
    public AudioClip ukuleleClip;
    public AudioClip fuggetaboutitClip;
    public AudioClip surferClip;
    public AudioClip jawsClip;
    public AudioClip couchClip;
    public AudioClip oldWomanClip;
    public AudioClip armchairClip;
    public AudioClip bingeClip;
    public AudioClip criticClip;
    public AudioClip actressClip;
    public AudioClip snorkClip;
    public AudioClip tricerClip;
    public AudioClip sombreroClip;
    public AudioClip monkeyClip;
    public AudioClip saberClip; 
    public AudioClip abeClip;
    public AudioClip libClip;
    public AudioClip napClip;
    public AudioClip mammothClip;
    public AudioClip pugWClip;
    public AudioClip horseClip; 
    /// <summary>
    /// The three soundtrack clips use the same standard, wooden and golden prefixes as the three
    /// unicycle prefab sets declared below, uniPrefab, woodenUniPrefab and goldenUniPrefab. Keep
    /// the three tiers together when adding or renaming one.
    /// </summary>
    public AudioClip standardUniSoundtrack;
    public AudioClip woodenUniSoundtrack;
    public AudioClip goldenUniSoundtrack;
    /// <summary>
    /// The five scenery sounds share stems with prefabs in the floor sections. They are
    /// ladyWithRollingPinPrefab, ladyHollywoodPrefab, pugPorchPrefab and pugDeerPrefab,
    /// sasquatchPrefab, and meteor1Prefab with meteorHollywoodPrefab.
    /// </summary>
    public AudioClip ladyWithRollingPinSound;
    public AudioClip ladyHollywoodSound; 
    public AudioClip pugBarkSound;
    public AudioClip sasquatch1Sound; 
    public AudioClip meteorSound; 
    /// <summary>
    /// These are two separate AudioSource components. A clip set on playerAudio does not replace
    /// the clip assigned to soundtrackGO. Within one AudioSource, assigning clip and calling Play
    /// replaces what was playing, while PlayOneShot layers a clip over it.
    /// </summary>
    public AudioSource playerAudio;        
    public AudioSource soundtrackGO;

    /// <summary>
    /// There are three pin placeholders. They pair by number with the private pin1 to pin3
    /// instances and the pin1DeathScene to pin3DeathScene objects further down.
    /// </summary>
    public GameObject pin1Placeholder; 
    public GameObject pin2Placeholder; 
    public GameObject pin3Placeholder; 

    /// <summary>
    /// There are eight unicycle anchor placeholders, numbered 1 to 8 like charPlaceholder1 to
    /// charPlaceholder8, uniSelection1 to uniSelection8 and unicycle1 to unicycle8. All of these
    /// groups have to grow together if a ninth slot is ever added.
    /// </summary>
    public GameObject uni1Placeholder;
    public GameObject uni2Placeholder;
    public GameObject uni3Placeholder;
    public GameObject uni4Placeholder;
    public GameObject uni5Placeholder; 
    public GameObject uni6Placeholder; 
    public GameObject uni7Placeholder; 
    public GameObject uni8Placeholder; 

    /// <summary>
    /// Three unicycle prefab sets of eight follow: golden, wooden and the unprefixed standard set.
    /// Each set is numbered 1 to 8 to line up with the eight unicycle placeholders.
    /// currentUniSelection starts at 0.
    /// </summary>
    public GameObject goldenUniPrefab1;
    public GameObject goldenUniPrefab2;
    public GameObject goldenUniPrefab3;
    public GameObject goldenUniPrefab4;
    public GameObject goldenUniPrefab5;
    public GameObject goldenUniPrefab6;
    public GameObject goldenUniPrefab7;
    public GameObject goldenUniPrefab8;

    /// <summary>
    /// This is the wooden unicycle set, numbered the same way as the golden set above. Slot 3 here
    /// is the wooden counterpart of goldenUniPrefab3.
    /// </summary>
    public GameObject woodenUniPrefab1;
    public GameObject woodenUniPrefab2;
    public GameObject woodenUniPrefab3;
    public GameObject woodenUniPrefab4;
    public GameObject woodenUniPrefab5;
    public GameObject woodenUniPrefab6;
    public GameObject woodenUniPrefab7;
    public GameObject woodenUniPrefab8; 

    /// <summary>
    /// This is the standard unicycle set. It has no prefix, unlike the golden and wooden sets, and
    /// matches the standardUniSoundtrack clip by that word alone.
    /// </summary>
    public GameObject uniPrefab1;  
    public GameObject uniPrefab2;   
    public GameObject uniPrefab3;    
    public GameObject uniPrefab4;    
    public GameObject uniPrefab5;  
    public GameObject uniPrefab6;   
    public GameObject uniPrefab7;    
    public GameObject uniPrefab8;    

    /// <summary>
    /// Here are eighty-seven held-object prefabs, one per line from bowlingPinPrefab to
    /// paintbrushPrefab. The gold list below declares the same objects in the same order, so the
    /// Nth entry here and the Nth entry there are twins. For example, rabbitPrefab is 25th in both
    /// lists. Add a new object at the same place in both lists, or they drift out of step.
    /// </summary>
    public GameObject bowlingPinPrefab;
    public GameObject coinForJugglingPrefab;
    public GameObject saiSwordPrefab;
    public GameObject sawPrefab;
    public GameObject axePrefab;
    public GameObject moneybagPrefab;
    public GameObject tabletPrefab;
    public GameObject acornPrefab;
    public GameObject scissorsPrefab;
    public GameObject armyGunPrefab;
    public GameObject cavemanClubPrefab; 
    public GameObject mimeJugglingObjectPrefab; 
    public GameObject beaverHatPrefab; 
    public GameObject snowConePrefab;
    public GameObject golfClubPrefab;
    public GameObject eggPrefab;
    public GameObject panPrefab;
    public GameObject baseballBatPrefab;
    public GameObject bottlePrefab;
    public GameObject footballPrefab;
    public GameObject rainbowPrefab;
    public GameObject alienGunPrefab;
    public GameObject bonePrefab;
    public GameObject tacoPrefab;
    public GameObject rabbitPrefab; 
    public GameObject redBallPrefab;
    public GameObject lightSwordPrefab;
    public GameObject cheesePrefab;
    public GameObject pistolPrefab;
    public GameObject hammerPrefab;
    public GameObject magnifyingGlassPrefab;
    public GameObject fishPrefab;
    public GameObject discoBallPrefab;
    public GameObject drumstickPrefab;
    public GameObject wandPrefab; 
    public GameObject samuraiSwordPrefab;
    public GameObject pingpongPaddlePrefab;
    public GameObject microphonePrefab; 
    public GameObject hockeyStickPrefab;
    public GameObject scissorsSheepPrefab;
    public GameObject arrowPrefab;
    public GameObject soccerBallPrefab;
    public GameObject catPrefab;
    public GameObject gavelPrefab;
    public GameObject toothbrushPrefab;
    public GameObject basketballPrefab;
    public GameObject snowBallPrefab;
    public GameObject hipsterCoffeePrefab;
    public GameObject tennisRacketPrefab;
    public GameObject plungerPrefab;
    public GameObject godfatherGunPrefab;
    public GameObject chainsawPrefab;
    public GameObject guitarPrefab;
    public GameObject airplanePrefab;
    public GameObject wineGlassPrefab;
    public GameObject nightstickPrefab;
    public GameObject fireExtinguisherPrefab;
    public GameObject vikingAxePrefab;
    public GameObject bluebookPrefab;
    public GameObject hunterGunPrefab;
    public GameObject cameraPrefab;
    public GameObject scythePrefab;
    public GameObject scepterPrefab;
    public GameObject scepterQueenPrefab;
    public GameObject kingSwordPrefab;
    public GameObject lifeguardFloatPrefab;
    public GameObject ukulelePrefab;
    public GameObject dumbbellPrefab;
    public GameObject trophyPrefab;
    public GameObject legPrefab;
    public GameObject beerCanPrefab;
    public GameObject flowerPrefab;
    public GameObject bighandPrefab;
    public GameObject remotePrefab;
    public GameObject popcornPrefab;
    public GameObject oscarPrefab;
    public GameObject speargunPrefab;
    public GameObject pickPrefab;
    public GameObject maracaPrefab;
    public GameObject bananaPrefab;
    public GameObject spearPrefab;
    public GameObject flagPrefab;
    public GameObject bookPrefab;
    public GameObject daggerPrefab;
    public GameObject macePrefab;
    public GameObject pugTreatPrefab;
    public GameObject paintbrushPrefab;

    /// <summary>
    /// These are gold twins of the held-object prefabs above, each named as its plain partner with
    /// a Gold suffix. There are also eighty-seven of them, running from bowlingPinPrefabGold to
    /// paintbrushPrefabGold.
    /// </summary>
    public GameObject bowlingPinPrefabGold;
    public GameObject coinForJugglingPrefabGold;
    public GameObject saiSwordPrefabGold;
    public GameObject sawPrefabGold;
    public GameObject axePrefabGold;
    public GameObject moneybagPrefabGold;
    public GameObject tabletPrefabGold;
    public GameObject acornPrefabGold;
    public GameObject scissorsPrefabGold;
    public GameObject armyGunPrefabGold;
    public GameObject cavemanClubPrefabGold;
    public GameObject mimeJugglingObjectPrefabGold;
    public GameObject beaverHatPrefabGold;
    public GameObject snowConePrefabGold;
    public GameObject golfClubPrefabGold;
    public GameObject eggPrefabGold;
    public GameObject panPrefabGold;
    public GameObject baseballBatPrefabGold;
    public GameObject bottlePrefabGold;
    public GameObject footballPrefabGold;
    public GameObject rainbowPrefabGold;
    public GameObject alienGunPrefabGold;
    public GameObject bonePrefabGold;
    public GameObject tacoPrefabGold;
    public GameObject rabbitPrefabGold;
    public GameObject redBallPrefabGold;
    public GameObject lightSwordPrefabGold;
    public GameObject cheesePrefabGold;
    public GameObject pistolPrefabGold;
    public GameObject hammerPrefabGold;
    public GameObject magnifyingGlassPrefabGold;
    public GameObject fishPrefabGold;
    public GameObject discoBallPrefabGold;
    public GameObject drumstickPrefabGold;
    public GameObject wandPrefabGold;
    public GameObject samuraiSwordPrefabGold;
    public GameObject pingpongPaddlePrefabGold;
    public GameObject microphonePrefabGold;
    public GameObject hockeyStickPrefabGold;
    public GameObject scissorsSheepPrefabGold;
    public GameObject arrowPrefabGold;
    public GameObject soccerBallPrefabGold;
    public GameObject catPrefabGold;
    public GameObject gavelPrefabGold;
    public GameObject toothbrushPrefabGold;
    public GameObject basketballPrefabGold;
    public GameObject snowBallPrefabGold;
    public GameObject hipsterCoffeePrefabGold;
    public GameObject tennisRacketPrefabGold;
    public GameObject plungerPrefabGold;
    public GameObject godfatherGunPrefabGold;
    public GameObject chainsawPrefabGold;
    public GameObject guitarPrefabGold;
    public GameObject airplanePrefabGold;
    public GameObject wineGlassPrefabGold;
    public GameObject nightstickPrefabGold;
    public GameObject fireExtinguisherPrefabGold;
    public GameObject vikingAxePrefabGold;
    public GameObject bluebookPrefabGold;
    public GameObject hunterGunPrefabGold;
    public GameObject cameraPrefabGold;
    public GameObject scythePrefabGold;
    public GameObject scepterPrefabGold;
    public GameObject scepterQueenPrefabGold;
    public GameObject kingSwordPrefabGold;
    public GameObject lifeguardFloatPrefabGold;
    public GameObject ukulelePrefabGold;
    public GameObject dumbbellPrefabGold;
    public GameObject trophyPrefabGold;
    public GameObject legPrefabGold;
    public GameObject beerCanPrefabGold;
    public GameObject flowerPrefabGold;
    public GameObject bighandPrefabGold;
    public GameObject remotePrefabGold;
    public GameObject popcornPrefabGold;
    public GameObject oscarPrefabGold;
    public GameObject speargunPrefabGold;
    public GameObject pickPrefabGold;
    public GameObject maracaPrefabGold;
    public GameObject bananaPrefabGold;
    public GameObject spearPrefabGold;
    public GameObject flagPrefabGold;
    public GameObject bookPrefabGold;
    public GameObject daggerPrefabGold;
    public GameObject macePrefabGold;
    public GameObject pugTreatPrefabGold;
    public GameObject paintbrushPrefabGold;

    /// <summary>
    /// Here are twenty-four bullet placeholders, bullet0PH to bullet23PH, indexed from 0 rather
    /// than 1. That count matches bulletsPHArrayLength = 24. If placeholders are added or removed,
    /// change that constant too, along with the Inspector length of the public bulletsPHArray,
    /// bulletsMovingArray and bulletsZVelocityArray.
    /// </summary>
    public GameObject bullet0PH; 
    public GameObject bullet1PH; 
    public GameObject bullet2PH;
    public GameObject bullet3PH;
    public GameObject bullet4PH;
    public GameObject bullet5PH;
    public GameObject bullet6PH;
    public GameObject bullet7PH;
    public GameObject bullet8PH;
    public GameObject bullet9PH;
    public GameObject bullet10PH;
    public GameObject bullet11PH;
    public GameObject bullet12PH;
    public GameObject bullet13PH;
    public GameObject bullet14PH;
    public GameObject bullet15PH;
    public GameObject bullet16PH;
    public GameObject bullet17PH;
    public GameObject bullet18PH;
    public GameObject bullet19PH;
    public GameObject bullet20PH;
    public GameObject bullet21PH;
    public GameObject bullet22PH;
    public GameObject bullet23PH; 

    /// <summary>
    /// These are coin prefabs. coinPrefab pairs by name with the private coinPreload object.
    /// coinStarPrefab is a GameObject, while coinStarPreload further down is declared as a
    /// SpriteRenderer.
    /// </summary>
    public GameObject coinPrefab; 
    public GameObject coinStarPrefab;

    public GameObject bombPrefab; 

    /// <summary>
    /// This field is typed as SpriteRenderer, not GameObject. Object.Instantiate on it returns the
    /// new SpriteRenderer component directly, and its GameObject is reached through the gameObject
    /// property.
    /// </summary>
    public SpriteRenderer starSpritePrefab;
    
    /// <summary>
    /// There are eight treadmill textures, numbered like the eight treadmill1MR to treadmill8MR
    /// MeshRenderer fields. Only one treadmill GameObject, treadmill1, and one treadmill1Prefab are
    /// declared.
    /// </summary>
    public Texture treadmill1Tex; 
    public Texture treadmill2Tex; 
    public Texture treadmill3Tex; 
    public Texture treadmill4Tex; 
    public Texture treadmill5Tex;
    public Texture treadmill6Tex; 
    public Texture treadmill7Tex; 
    public Texture treadmill8Tex; 

    /// <summary>
    /// Both fields are Texture assets even though their names end in Material. A Texture cannot be
    /// assigned as a Renderer's material. It has to go into a material texture slot, such as
    /// material.mainTexture, on renderers like the six jump ramp MeshRenderers declared later.
    /// </summary>
    public Texture jumpRampNewHighScoreMaterial;
    public Texture jumpRampOriginalMaterial;

    public Sprite starYellow; 

    /// <summary>
    /// There are three window-crash particle prefabs, matching windowCrashArrayLength = 3. Each is
    /// a ParticleSystem reference, so instantiating one returns the ParticleSystem component rather
    /// than its GameObject.
    /// </summary>
    public ParticleSystem windowCrashLightBluePrefab;
    public ParticleSystem windowCrashDarkPrefab;
    public ParticleSystem windowCrashWhitePrefab;

    /// <summary>
    /// There are four meteor fire particle prefabs. The plain one carries a 1, and the others carry
    /// Lava, Snow and Hollywood, the same words used by the T-Rex, Snow and Hollywood floor
    /// sections. Whichever is chosen lands in meteorFireSelection, and meteorFirePreload is a
    /// separate ParticleSystem slot.
    /// </summary>
    public ParticleSystem meteor1FirePrefab;
    public ParticleSystem meteorFireLavaPrefab;
    public ParticleSystem meteorFireSnowPrefab;
    public ParticleSystem meteorFireHollywoodPrefab; 

    /// <summary>
    /// This is one scene Light reference. It is serialized, so the scene's directional light has to
    /// be dragged in, or the field stays null.
    /// </summary>
    public Light directionalLight1; 

    /// <summary>
    /// There are eight character anchor placeholders. Slot N here lines up by number with
    /// charSelectionN, charN and uniN placeholder fields.
    /// </summary>
    public GameObject charPlaceholder1;  
    public GameObject charPlaceholder2;   
    public GameObject charPlaceholder3;    
    public GameObject charPlaceholder4;    
    public GameObject charPlaceholder5;  
    public GameObject charPlaceholder6;   
    public GameObject charPlaceholder7;    
    public GameObject charPlaceholder8;   

    /// <summary>
    /// Character prefab sets start here, eight variants per character, numbered 1 to 8. The digit
    /// is placed differently between sets, for example Cow1Prefab, pig1Prefab and mimePrefab1. When
    /// wiring or searching, go by the stem and number rather than a single naming pattern.
    /// </summary>
    public GameObject Cow1Prefab;  
    public GameObject Cow2Prefab;   
    public GameObject Cow3Prefab;    
    public GameObject Cow4Prefab;    
    public GameObject Cow5Prefab;  
    public GameObject Cow6Prefab;   
    public GameObject Cow7Prefab;    
    public GameObject Cow8Prefab;  

    public GameObject pig1Prefab;    
    public GameObject pig2Prefab;     
    public GameObject pig3Prefab;
    public GameObject pig4Prefab;      
    public GameObject pig5Prefab;    
    public GameObject pig6Prefab;     
    public GameObject pig7Prefab;    
    public GameObject pig8Prefab;    

    public GameObject trex1Prefab;    
    public GameObject trex2Prefab;     
    public GameObject trex3Prefab;      
    public GameObject trex4Prefab;       
    public GameObject trex5Prefab;    
    public GameObject trex6Prefab;      
    public GameObject trex7Prefab;       
    public GameObject trex8Prefab;       

    public GameObject kylethellama1Prefab;  
    public GameObject kylethellama2Prefab;   
    public GameObject kylethellama3Prefab;    
    public GameObject kylethellama4Prefab;    
    public GameObject kylethellama5Prefab;  
    public GameObject kylethellama6Prefab;   
    public GameObject kylethellama7Prefab;    
    public GameObject kylethellama8Prefab;     

    public GameObject squirrel1Prefab;    
    public GameObject squirrel2Prefab; 
    public GameObject squirrel3Prefab;  
    public GameObject squirrel4Prefab;   
    public GameObject squirrel5Prefab; 
    public GameObject squirrel6Prefab;  
    public GameObject squirrel7Prefab;   
    public GameObject squirrel8Prefab;   

    public GameObject robber1Prefab;  
    public GameObject robber2Prefab;   
    public GameObject robber3Prefab;    
    public GameObject robber4Prefab;    
    public GameObject robber5Prefab;  
    public GameObject robber6Prefab;   
    public GameObject robber7Prefab;    
    public GameObject robber8Prefab;    

    public GameObject armyDude1Prefab;  
    public GameObject armyDude2Prefab;   
    public GameObject armyDude3Prefab;    
    public GameObject armyDude4Prefab;    
    public GameObject armyDude5Prefab;  
    public GameObject armyDude6Prefab;   
    public GameObject armyDude7Prefab;    
    public GameObject armyDude8Prefab;  

    public GameObject caveman1Prefab;  
    public GameObject caveman2Prefab;   
    public GameObject caveman3Prefab;    
    public GameObject caveman4Prefab;    
    public GameObject caveman5Prefab;  
    public GameObject caveman6Prefab;   
    public GameObject caveman7Prefab;    
    public GameObject caveman8Prefab;  

    /// <summary>
    /// From the mime set onward, the number sits after the word Prefab, as in mimePrefab1, instead
    /// of before it as in the earlier animal sets.
    /// </summary>
    public GameObject mimePrefab1; 
    public GameObject mimePrefab2;  
    public GameObject mimePrefab3;   
    public GameObject mimePrefab4;   
    public GameObject mimePrefab5; 
    public GameObject mimePrefab6;  
    public GameObject mimePrefab7;   
    public GameObject mimePrefab8;  

    public GameObject mountainManPrefab1; 
    public GameObject mountainManPrefab2;  
    public GameObject mountainManPrefab3;   
    public GameObject mountainManPrefab4;   
    public GameObject mountainManPrefab5; 
    public GameObject mountainManPrefab6;  
    public GameObject mountainManPrefab7;   
    public GameObject mountainManPrefab8;  

    /// <summary>
    /// The yeti stem appears in this set, in yetiClip, in the snow-section yetiPorchPrefab and in
    /// the secretHitYetiLimit / secretYetiUnlocked pair. A rename needs to reach all of them.
    /// </summary>
    public GameObject yetiPrefab1; 
    public GameObject yetiPrefab2;  
    public GameObject yetiPrefab3;   
    public GameObject yetiPrefab4;   
    public GameObject yetiPrefab5; 
    public GameObject yetiPrefab6;  
    public GameObject yetiPrefab7;   
    public GameObject yetiPrefab8;  

    public GameObject ninjaPrefab1; 
    public GameObject ninjaPrefab2;  
    public GameObject ninjaPrefab3;   
    public GameObject ninjaPrefab4;   
    public GameObject ninjaPrefab5; 
    public GameObject ninjaPrefab6;  
    public GameObject ninjaPrefab7;   
    public GameObject ninjaPrefab8;  

    public GameObject golferPrefab1; 
    public GameObject golferPrefab2;  
    public GameObject golferPrefab3;   
    public GameObject golferPrefab4;   
    public GameObject golferPrefab5; 
    public GameObject golferPrefab6;  
    public GameObject golferPrefab7;   
    public GameObject golferPrefab8;   

    public GameObject chickenPrefab1; 
    public GameObject chickenPrefab2;  
    public GameObject chickenPrefab3;   
    public GameObject chickenPrefab4;   
    public GameObject chickenPrefab5; 
    public GameObject chickenPrefab6;  
    public GameObject chickenPrefab7;   
    public GameObject chickenPrefab8;  

    public GameObject cookPrefab1; 
    public GameObject cookPrefab2;  
    public GameObject cookPrefab3;   
    public GameObject cookPrefab4;   
    public GameObject cookPrefab5; 
    public GameObject cookPrefab6;  
    public GameObject cookPrefab7;   
    public GameObject cookPrefab8;  

    public GameObject genghisPrefab1; 
    public GameObject genghisPrefab2;  
    public GameObject genghisPrefab3;   
    public GameObject genghisPrefab4;   
    public GameObject genghisPrefab5; 
    public GameObject genghisPrefab6;  
    public GameObject genghisPrefab7;   
    public GameObject genghisPrefab8;   

    public GameObject babyPrefab1; 
    public GameObject babyPrefab2;  
    public GameObject babyPrefab3;   
    public GameObject babyPrefab4;   
    public GameObject babyPrefab5; 
    public GameObject babyPrefab6;  
    public GameObject babyPrefab7;   
    public GameObject babyPrefab8;   

    public GameObject footballerPrefab1; 
    public GameObject footballerPrefab2;  
    public GameObject footballerPrefab3;   
    public GameObject footballerPrefab4;   
    public GameObject footballerPrefab5; 
    public GameObject footballerPrefab6;  
    public GameObject footballerPrefab7;   
    public GameObject footballerPrefab8;      

    public GameObject unicornPrefab1; 
    public GameObject unicornPrefab2;  
    public GameObject unicornPrefab3;   
    public GameObject unicornPrefab4;   
    public GameObject unicornPrefab5; 
    public GameObject unicornPrefab6;  
    public GameObject unicornPrefab7;   
    public GameObject unicornPrefab8;    

    public GameObject alienPrefab1; 
    public GameObject alienPrefab2;  
    public GameObject alienPrefab3;   
    public GameObject alienPrefab4;   
    public GameObject alienPrefab5; 
    public GameObject alienPrefab6;  
    public GameObject alienPrefab7;   
    public GameObject alienPrefab8;    

    public GameObject dogPrefab1; 
    public GameObject dogPrefab2;  
    public GameObject dogPrefab3;   
    public GameObject dogPrefab4;   
    public GameObject dogPrefab5; 
    public GameObject dogPrefab6;  
    public GameObject dogPrefab7;   
    public GameObject dogPrefab8;    

    public GameObject luchadorPrefab1; 
    public GameObject luchadorPrefab2;  
    public GameObject luchadorPrefab3;   
    public GameObject luchadorPrefab4;   
    public GameObject luchadorPrefab5; 
    public GameObject luchadorPrefab6;  
    public GameObject luchadorPrefab7;   
    public GameObject luchadorPrefab8;    

    public GameObject magicianPrefab1; 
    public GameObject magicianPrefab2;  
    public GameObject magicianPrefab3;   
    public GameObject magicianPrefab4;   
    public GameObject magicianPrefab5; 
    public GameObject magicianPrefab6;  
    public GameObject magicianPrefab7;   
    public GameObject magicianPrefab8;    

    public GameObject clownPrefab1; 
    public GameObject clownPrefab2;  
    public GameObject clownPrefab3;   
    public GameObject clownPrefab4;   
    public GameObject clownPrefab5; 
    public GameObject clownPrefab6;  
    public GameObject clownPrefab7;   
    public GameObject clownPrefab8;  

    public GameObject creepyClownPrefab1; 
    public GameObject creepyClownPrefab2;  
    public GameObject creepyClownPrefab3;   
    public GameObject creepyClownPrefab4;   
    public GameObject creepyClownPrefab5; 
    public GameObject creepyClownPrefab6;  
    public GameObject creepyClownPrefab7;   
    public GameObject creepyClownPrefab8;  

    public GameObject botPrefab1; 
    public GameObject botPrefab2;  
    public GameObject botPrefab3;   
    public GameObject botPrefab4;   
    public GameObject botPrefab5; 
    public GameObject botPrefab6;  
    public GameObject botPrefab7;   
    public GameObject botPrefab8;     

    public GameObject ratPrefab1; 
    public GameObject ratPrefab2;  
    public GameObject ratPrefab3;   
    public GameObject ratPrefab4;   
    public GameObject ratPrefab5; 
    public GameObject ratPrefab6;  
    public GameObject ratPrefab7;   
    public GameObject ratPrefab8;  

    /// <summary>
    /// The sheriff stem has the secretHitSheriffLimit of 400. Most other limits drop the Hit, as in
    /// secretGodfatherLimit, so search for both spellings.
    /// </summary>
    public GameObject sheriffPrefab1; 
    public GameObject sheriffPrefab2;  
    public GameObject sheriffPrefab3;  
    public GameObject sheriffPrefab4;  
    public GameObject sheriffPrefab5; 
    public GameObject sheriffPrefab6;  
    public GameObject sheriffPrefab7; 
    public GameObject sheriffPrefab8; 

    public GameObject constructionPrefab1; 
    public GameObject constructionPrefab2;  
    public GameObject constructionPrefab3;  
    public GameObject constructionPrefab4;  
    public GameObject constructionPrefab5; 
    public GameObject constructionPrefab6;  
    public GameObject constructionPrefab7; 
    public GameObject constructionPrefab8; 

    public GameObject detectivePrefab1; 
    public GameObject detectivePrefab2;  
    public GameObject detectivePrefab3;  
    public GameObject detectivePrefab4;  
    public GameObject detectivePrefab5; 
    public GameObject detectivePrefab6;  
    public GameObject detectivePrefab7; 
    public GameObject detectivePrefab8; 

    public GameObject penguinPrefab1; 
    public GameObject penguinPrefab2;  
    public GameObject penguinPrefab3;  
    public GameObject penguinPrefab4;  
    public GameObject penguinPrefab5; 
    public GameObject penguinPrefab6;  
    public GameObject penguinPrefab7; 
    public GameObject penguinPrefab8; 

    public GameObject discoPrefab1; 
    public GameObject discoPrefab2;  
    public GameObject discoPrefab3;  
    public GameObject discoPrefab4;  
    public GameObject discoPrefab5; 
    public GameObject discoPrefab6;  
    public GameObject discoPrefab7; 
    public GameObject discoPrefab8;

    public GameObject wolfPrefab1; 
    public GameObject wolfPrefab2;  
    public GameObject wolfPrefab3;  
    public GameObject wolfPrefab4;  
    public GameObject wolfPrefab5; 
    public GameObject wolfPrefab6;  
    public GameObject wolfPrefab7; 
    public GameObject wolfPrefab8;

    public GameObject yesmanPrefab1; 
    public GameObject yesmanPrefab2;  
    public GameObject yesmanPrefab3;  
    public GameObject yesmanPrefab4;  
    public GameObject yesmanPrefab5; 
    public GameObject yesmanPrefab6;  
    public GameObject yesmanPrefab7; 
    public GameObject yesmanPrefab8;

    public GameObject wizardPrefab1;
    public GameObject wizardPrefab2;
    public GameObject wizardPrefab3;
    public GameObject wizardPrefab4;
    public GameObject wizardPrefab5;
    public GameObject wizardPrefab6;
    public GameObject wizardPrefab7;
    public GameObject wizardPrefab8;

    public GameObject samuraiPrefab1;
    public GameObject samuraiPrefab2;
    public GameObject samuraiPrefab3;
    public GameObject samuraiPrefab4;
    public GameObject samuraiPrefab5;
    public GameObject samuraiPrefab6;
    public GameObject samuraiPrefab7;
    public GameObject samuraiPrefab8;

    public GameObject pingpongPrefab1;
    public GameObject pingpongPrefab2;
    public GameObject pingpongPrefab3;
    public GameObject pingpongPrefab4;
    public GameObject pingpongPrefab5;
    public GameObject pingpongPrefab6;
    public GameObject pingpongPrefab7;
    public GameObject pingpongPrefab8;

    public GameObject elvisPrefab1;
    public GameObject elvisPrefab2;
    public GameObject elvisPrefab3;
    public GameObject elvisPrefab4;
    public GameObject elvisPrefab5;
    public GameObject elvisPrefab6;
    public GameObject elvisPrefab7;
    public GameObject elvisPrefab8;

    public GameObject hockeyPrefab1;
    public GameObject hockeyPrefab2;
    public GameObject hockeyPrefab3;
    public GameObject hockeyPrefab4;
    public GameObject hockeyPrefab5;
    public GameObject hockeyPrefab6;
    public GameObject hockeyPrefab7;
    public GameObject hockeyPrefab8;

    public GameObject sheepPrefab1;
    public GameObject sheepPrefab2;
    public GameObject sheepPrefab3;
    public GameObject sheepPrefab4;
    public GameObject sheepPrefab5;
    public GameObject sheepPrefab6;
    public GameObject sheepPrefab7;
    public GameObject sheepPrefab8;

    public GameObject robinhoodPrefab1;
    public GameObject robinhoodPrefab2;
    public GameObject robinhoodPrefab3;
    public GameObject robinhoodPrefab4;
    public GameObject robinhoodPrefab5;
    public GameObject robinhoodPrefab6;
    public GameObject robinhoodPrefab7;
    public GameObject robinhoodPrefab8;

    public GameObject soccerPrefab1;
    public GameObject soccerPrefab2;
    public GameObject soccerPrefab3;
    public GameObject soccerPrefab4;
    public GameObject soccerPrefab5;
    public GameObject soccerPrefab6;
    public GameObject soccerPrefab7;
    public GameObject soccerPrefab8;

    public GameObject coyotePrefab1;
    public GameObject coyotePrefab2;
    public GameObject coyotePrefab3;
    public GameObject coyotePrefab4;
    public GameObject coyotePrefab5;
    public GameObject coyotePrefab6;
    public GameObject coyotePrefab7;
    public GameObject coyotePrefab8;

    public GameObject judgePrefab1;
    public GameObject judgePrefab2;
    public GameObject judgePrefab3;
    public GameObject judgePrefab4;
    public GameObject judgePrefab5;
    public GameObject judgePrefab6;
    public GameObject judgePrefab7;
    public GameObject judgePrefab8;

    public GameObject dentistPrefab1;
    public GameObject dentistPrefab2;
    public GameObject dentistPrefab3;
    public GameObject dentistPrefab4;
    public GameObject dentistPrefab5;
    public GameObject dentistPrefab6;
    public GameObject dentistPrefab7;
    public GameObject dentistPrefab8;

    public GameObject basketballPrefab1;
    public GameObject basketballPrefab2;
    public GameObject basketballPrefab3;
    public GameObject basketballPrefab4;
    public GameObject basketballPrefab5;
    public GameObject basketballPrefab6;
    public GameObject basketballPrefab7;
    public GameObject basketballPrefab8;

    public GameObject eskimoPrefab1; 
    public GameObject eskimoPrefab2;  
    public GameObject eskimoPrefab3;   
    public GameObject eskimoPrefab4;   
    public GameObject eskimoPrefab5; 
    public GameObject eskimoPrefab6;  
    public GameObject eskimoPrefab7;   
    public GameObject eskimoPrefab8; 

    public GameObject hipsterPrefab1;
    public GameObject hipsterPrefab2;
    public GameObject hipsterPrefab3;
    public GameObject hipsterPrefab4;
    public GameObject hipsterPrefab5;
    public GameObject hipsterPrefab6;
    public GameObject hipsterPrefab7;
    public GameObject hipsterPrefab8;

    public GameObject tennisPrefab1;
    public GameObject tennisPrefab2;
    public GameObject tennisPrefab3;
    public GameObject tennisPrefab4;
    public GameObject tennisPrefab5;
    public GameObject tennisPrefab6;
    public GameObject tennisPrefab7;
    public GameObject tennisPrefab8;

    public GameObject plumberPrefab1;
    public GameObject plumberPrefab2;
    public GameObject plumberPrefab3;
    public GameObject plumberPrefab4;
    public GameObject plumberPrefab5;
    public GameObject plumberPrefab6;
    public GameObject plumberPrefab7;
    public GameObject plumberPrefab8;

    /// <summary>
    /// The godfather, lumberjack, rockstar, pilot, stewart, police, fire, viking, mormon, hunter,
    /// sasq and grim sets that follow each share a stem with a secret limit and an Unlocked flag
    /// near the end of the declarations.
    /// </summary>
    public GameObject godfatherPrefab1;
    public GameObject godfatherPrefab2;
    public GameObject godfatherPrefab3;
    public GameObject godfatherPrefab4;
    public GameObject godfatherPrefab5;
    public GameObject godfatherPrefab6;
    public GameObject godfatherPrefab7;
    public GameObject godfatherPrefab8;

    public GameObject lumberjackPrefab1;
    public GameObject lumberjackPrefab2;
    public GameObject lumberjackPrefab3;
    public GameObject lumberjackPrefab4;
    public GameObject lumberjackPrefab5;
    public GameObject lumberjackPrefab6;
    public GameObject lumberjackPrefab7;
    public GameObject lumberjackPrefab8;

    public GameObject rockstarPrefab1;
    public GameObject rockstarPrefab2;
    public GameObject rockstarPrefab3;
    public GameObject rockstarPrefab4;
    public GameObject rockstarPrefab5;
    public GameObject rockstarPrefab6;
    public GameObject rockstarPrefab7;
    public GameObject rockstarPrefab8;

    public GameObject pilotPrefab1;
    public GameObject pilotPrefab2;
    public GameObject pilotPrefab3;
    public GameObject pilotPrefab4;
    public GameObject pilotPrefab5;
    public GameObject pilotPrefab6;
    public GameObject pilotPrefab7;
    public GameObject pilotPrefab8;

    public GameObject stewartPrefab1;
    public GameObject stewartPrefab2;
    public GameObject stewartPrefab3;
    public GameObject stewartPrefab4;
    public GameObject stewartPrefab5;
    public GameObject stewartPrefab6;
    public GameObject stewartPrefab7;
    public GameObject stewartPrefab8;

    public GameObject policePrefab1;
    public GameObject policePrefab2;
    public GameObject policePrefab3;
    public GameObject policePrefab4;
    public GameObject policePrefab5;
    public GameObject policePrefab6;
    public GameObject policePrefab7;
    public GameObject policePrefab8;

    public GameObject firePrefab1;
    public GameObject firePrefab2;
    public GameObject firePrefab3;
    public GameObject firePrefab4;
    public GameObject firePrefab5;
    public GameObject firePrefab6;
    public GameObject firePrefab7;
    public GameObject firePrefab8;

    public GameObject vikingPrefab1;
    public GameObject vikingPrefab2;
    public GameObject vikingPrefab3;
    public GameObject vikingPrefab4;
    public GameObject vikingPrefab5;
    public GameObject vikingPrefab6;
    public GameObject vikingPrefab7;
    public GameObject vikingPrefab8;

    public GameObject mormonPrefab1;
    public GameObject mormonPrefab2;
    public GameObject mormonPrefab3;
    public GameObject mormonPrefab4;
    public GameObject mormonPrefab5;
    public GameObject mormonPrefab6;
    public GameObject mormonPrefab7;
    public GameObject mormonPrefab8;

    public GameObject hunterPrefab1;
    public GameObject hunterPrefab2;
    public GameObject hunterPrefab3;
    public GameObject hunterPrefab4;
    public GameObject hunterPrefab5;
    public GameObject hunterPrefab6;
    public GameObject hunterPrefab7;
    public GameObject hunterPrefab8;

    public GameObject sasqPrefab1;
    public GameObject sasqPrefab2;
    public GameObject sasqPrefab3;
    public GameObject sasqPrefab4;
    public GameObject sasqPrefab5;
    public GameObject sasqPrefab6;
    public GameObject sasqPrefab7;
    public GameObject sasqPrefab8;

    public GameObject grimPrefab1;
    public GameObject grimPrefab2;
    public GameObject grimPrefab3;
    public GameObject grimPrefab4;
    public GameObject grimPrefab5;
    public GameObject grimPrefab6;
    public GameObject grimPrefab7;
    public GameObject grimPrefab8;

    public GameObject jackPrefab1;
    public GameObject jackPrefab2;
    public GameObject jackPrefab3;
    public GameObject jackPrefab4;
    public GameObject jackPrefab5;
    public GameObject jackPrefab6;
    public GameObject jackPrefab7;
    public GameObject jackPrefab8;

    public GameObject queenPrefab1;
    public GameObject queenPrefab2;
    public GameObject queenPrefab3;
    public GameObject queenPrefab4;
    public GameObject queenPrefab5;
    public GameObject queenPrefab6;
    public GameObject queenPrefab7;
    public GameObject queenPrefab8;

    public GameObject kingPrefab1;
    public GameObject kingPrefab2;
    public GameObject kingPrefab3;
    public GameObject kingPrefab4;
    public GameObject kingPrefab5;
    public GameObject kingPrefab6;
    public GameObject kingPrefab7;
    public GameObject kingPrefab8;

    public GameObject lifeguardPrefab1;
    public GameObject lifeguardPrefab2;
    public GameObject lifeguardPrefab3;
    public GameObject lifeguardPrefab4;
    public GameObject lifeguardPrefab5;
    public GameObject lifeguardPrefab6;
    public GameObject lifeguardPrefab7;
    public GameObject lifeguardPrefab8;

    /// <summary>
    /// The kona, muscles, sharksuit and flick sets have no AudioClip field sharing their stem,
    /// unlike most sets above. sharksuit and flick do have secret limits of their own.
    /// </summary>
    public GameObject konaPrefab1;
    public GameObject konaPrefab2;
    public GameObject konaPrefab3;
    public GameObject konaPrefab4;
    public GameObject konaPrefab5;
    public GameObject konaPrefab6;
    public GameObject konaPrefab7;
    public GameObject konaPrefab8;

    public GameObject musclesPrefab1;
    public GameObject musclesPrefab2;
    public GameObject musclesPrefab3;
    public GameObject musclesPrefab4;
    public GameObject musclesPrefab5;
    public GameObject musclesPrefab6;
    public GameObject musclesPrefab7;
    public GameObject musclesPrefab8;

    public GameObject surferPrefab1;
    public GameObject surferPrefab2;
    public GameObject surferPrefab3;
    public GameObject surferPrefab4;
    public GameObject surferPrefab5;
    public GameObject surferPrefab6;
    public GameObject surferPrefab7;
    public GameObject surferPrefab8;

    public GameObject sharksuitPrefab1;
    public GameObject sharksuitPrefab2;
    public GameObject sharksuitPrefab3;
    public GameObject sharksuitPrefab4;
    public GameObject sharksuitPrefab5;
    public GameObject sharksuitPrefab6;
    public GameObject sharksuitPrefab7;
    public GameObject sharksuitPrefab8;

    /// <summary>
    /// The couch set pairs with secretCouchPotatoLimit and secretCouchPotatoUnlocked, but with the
    /// static secretCouchUnlockedThisPlay. So the stem is spelled two ways across those three
    /// fields.
    /// </summary>
    public GameObject couchPrefab1;
    public GameObject couchPrefab2;
    public GameObject couchPrefab3;
    public GameObject couchPrefab4;
    public GameObject couchPrefab5;
    public GameObject couchPrefab6;
    public GameObject couchPrefab7;
    public GameObject couchPrefab8;

    public GameObject flickPrefab1;
    public GameObject flickPrefab2;
    public GameObject flickPrefab3;
    public GameObject flickPrefab4;
    public GameObject flickPrefab5;
    public GameObject flickPrefab6;
    public GameObject flickPrefab7;
    public GameObject flickPrefab8;

    public GameObject armchairPrefab1;
    public GameObject armchairPrefab2;
    public GameObject armchairPrefab3;
    public GameObject armchairPrefab4;
    public GameObject armchairPrefab5;
    public GameObject armchairPrefab6;
    public GameObject armchairPrefab7;
    public GameObject armchairPrefab8;

    public GameObject bingePrefab1;
    public GameObject bingePrefab2;
    public GameObject bingePrefab3;
    public GameObject bingePrefab4;
    public GameObject bingePrefab5;
    public GameObject bingePrefab6;
    public GameObject bingePrefab7;
    public GameObject bingePrefab8;

    public GameObject criticPrefab1;
    public GameObject criticPrefab2;
    public GameObject criticPrefab3;
    public GameObject criticPrefab4;
    public GameObject criticPrefab5;
    public GameObject criticPrefab6;
    public GameObject criticPrefab7;
    public GameObject criticPrefab8;

    public GameObject actressPrefab1;
    public GameObject actressPrefab2;
    public GameObject actressPrefab3;
    public GameObject actressPrefab4;
    public GameObject actressPrefab5;
    public GameObject actressPrefab6;
    public GameObject actressPrefab7;
    public GameObject actressPrefab8;

    public GameObject snorkPrefab1; 
    public GameObject snorkPrefab2;  
    public GameObject snorkPrefab3;   
    public GameObject snorkPrefab4;   
    public GameObject snorkPrefab5; 
    public GameObject snorkPrefab6;  
    public GameObject snorkPrefab7;   
    public GameObject snorkPrefab8;  

    public GameObject tricerPrefab1;
    public GameObject tricerPrefab2;
    public GameObject tricerPrefab3;  
    public GameObject tricerPrefab4;   
    public GameObject tricerPrefab5;
    public GameObject tricerPrefab6;
    public GameObject tricerPrefab7;
    public GameObject tricerPrefab8;

    public GameObject sombreroPrefab1; 
    public GameObject sombreroPrefab2;  
    public GameObject sombreroPrefab3;   
    public GameObject sombreroPrefab4;  
    public GameObject sombreroPrefab5;
    public GameObject sombreroPrefab6;  
    public GameObject sombreroPrefab7;  
    public GameObject sombreroPrefab8; 

    public GameObject monkeyPrefab1;
    public GameObject monkeyPrefab2;
    public GameObject monkeyPrefab3;
    public GameObject monkeyPrefab4;
    public GameObject monkeyPrefab5;
    public GameObject monkeyPrefab6;
    public GameObject monkeyPrefab7;
    public GameObject monkeyPrefab8;

    public GameObject saberPrefab1; 
    public GameObject saberPrefab2;  
    public GameObject saberPrefab3;   
    public GameObject saberPrefab4;   
    public GameObject saberPrefab5; 
    public GameObject saberPrefab6;  
    public GameObject saberPrefab7;    
    public GameObject saberPrefab8; 

    public GameObject abePrefab1;  
    public GameObject abePrefab2;
    public GameObject abePrefab3;
    public GameObject abePrefab4;   
    public GameObject abePrefab5; 
    public GameObject abePrefab6;  
    public GameObject abePrefab7;   
    public GameObject abePrefab8;  

    public GameObject libPrefab1;
    public GameObject libPrefab2;
    public GameObject libPrefab3;
    public GameObject libPrefab4;
    public GameObject libPrefab5;
    public GameObject libPrefab6;
    public GameObject libPrefab7;
    public GameObject libPrefab8;

    public GameObject napPrefab1;
    public GameObject napPrefab2;
    public GameObject napPrefab3;
    public GameObject napPrefab4;
    public GameObject napPrefab5;
    public GameObject napPrefab6;
    public GameObject napPrefab7;
    public GameObject napPrefab8; 

    public GameObject mammothPrefab1;
    public GameObject mammothPrefab2;
    public GameObject mammothPrefab3;
    public GameObject mammothPrefab4;
    public GameObject mammothPrefab5;
    public GameObject mammothPrefab6;
    public GameObject mammothPrefab7;
    public GameObject mammothPrefab8;

    public GameObject pugWPrefab1;
    public GameObject pugWPrefab2;
    public GameObject pugWPrefab3;
    public GameObject pugWPrefab4;
    public GameObject pugWPrefab5;
    public GameObject pugWPrefab6;
    public GameObject pugWPrefab7;
    public GameObject pugWPrefab8; 

    public GameObject horsePrefab1;
    public GameObject horsePrefab2;
    public GameObject horsePrefab3;
    public GameObject horsePrefab4;
    public GameObject horsePrefab5;
    public GameObject horsePrefab6;
    public GameObject horsePrefab7;
    public GameObject horsePrefab8;

    /// <summary>
    /// Two public reverse jump ramps sit apart from the six private jumpRamp objects. They pair
    /// with newJumpRampReverse1Pos and newJumpRampReverse2Pos and with the six
    /// jumpRampReverseYVelocity floats for the lane 2 and lane 4 variants.
    /// </summary>
    public GameObject jumpRampReverse1;  
    public GameObject jumpRampReverse2;

    /// <summary>
    /// This is a single airplane placeholder. It pairs with the private airplaneGO instance and
    /// with airplaneStartingLocalPosition and airplaneStartingLocalRotation, which can store a
    /// local pose to put the plane back to.
    /// </summary>
    public GameObject airplanePH; 

    /// <summary>
    /// Lane 2 has three variants with five placeholders each, indexed _0 to _4. They line up with
    /// the private lane2WO1_0 to lane2WO3_4 instances and with lane2WO1ArrayLength,
    /// lane2WO2ArrayLength and lane2WO3ArrayLength, all set to 5.
    /// </summary>
    public GameObject lane2WO1PH_0; 
    public GameObject lane2WO1PH_1; 
    public GameObject lane2WO1PH_2; 
    public GameObject lane2WO1PH_3; 
    public GameObject lane2WO1PH_4; 

    public GameObject lane2WO2PH_0; 
    public GameObject lane2WO2PH_1; 
    public GameObject lane2WO2PH_2; 
    public GameObject lane2WO2PH_3; 
    public GameObject lane2WO2PH_4; 

    public GameObject lane2WO3PH_0; 
    public GameObject lane2WO3PH_1; 
    public GameObject lane2WO3PH_2; 
    public GameObject lane2WO3PH_3; 
    public GameObject lane2WO3PH_4; 

    /// <summary>
    /// Lane 4 mirrors lane 2: three variants with five placeholders each, matching
    /// lane4WO1ArrayLength, lane4WO2ArrayLength and lane4WO3ArrayLength, all set to 5, and the
    /// private lane4 instance fields.
    /// </summary>
    public GameObject lane4WO1PH_0; 
    public GameObject lane4WO1PH_1; 
    public GameObject lane4WO1PH_2; 
    public GameObject lane4WO1PH_3; 
    public GameObject lane4WO1PH_4; 

    public GameObject lane4WO2PH_0; 
    public GameObject lane4WO2PH_1; 
    public GameObject lane4WO2PH_2; 
    public GameObject lane4WO2PH_3; 
    public GameObject lane4WO2PH_4; 

    public GameObject lane4WO3PH_0; 
    public GameObject lane4WO3PH_1; 
    public GameObject lane4WO3PH_2; 
    public GameObject lane4WO3PH_3; 
    public GameObject lane4WO3PH_4; 

    /// <summary>
    /// These three placeholder objects are separate serialized fields from the characterPH, pinsPH
    /// and uniPH trio under the baseplate heading. Both trios need to be wired in the Inspector.
    /// </summary>
    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;

    /// <summary>
    /// Because it is static and has no initializer, it starts at 0 and keeps whatever was last
    /// written across scene loads.
    /// </summary>
    public static int floorOffset; // this is the Y position, i.e. how low the floor should be offset from the base of the pins 

    /// <summary>
    /// This is a serialized reference whose declared type is this same class. It can point at this
    /// component or at another Loader in the scene, whichever is dragged in.
    /// </summary>
    public Loader loaderRef; 
    /// <summary>
    /// This static int has no initializer, so it is 0 until written. All Loader instances share it,
    /// and it is not reset by a scene reload.
    /// </summary>
    public static int playerZPositionInt;
    public CoinText coinTextRef;  

    // Floor Prefabs            
    public GameObject combinedWStreetWidePrefab;
    /// <summary>
    /// The default theme's floor prefabs start here. The later T-Rex, Desert, Snow, Beach and
    /// Hollywood sections largely repeat the same roles under a theme word: floor piece, explosion,
    /// fire bush and tree, greenery, hydrant, streetlight, cars, golf carts, tuktuk, airplane and
    /// pedestrians.
    /// </summary>
    public GameObject conesPrefab;
    public GameObject waterPrefab;
    public GameObject waterSplashPrefab;
    public GameObject jumprampPrefab;
    public GameObject buildingRed1Prefab;
    public GameObject buildingWhite1Prefab;
    public GameObject explosionPrefab;
    public GameObject fireBush1Prefab;
    public GameObject fireTree1Prefab;
    public GameObject bush2Prefab; 
    public GameObject tree1Prefab;  
    public GameObject firehydrant1Prefab; 
    public GameObject streetLight1Prefab;
    public GameObject bush3Prefab;
    public GameObject tree2Prefab;       
    public GameObject car1Prefab;
    public GameObject car2Prefab;
    public GameObject car3Prefab;

    public GameObject GrimReaperPrefab;
    public GameObject oldManNewspaperPrefab;
    public GameObject ladyWithRollingPinPrefab;
    public GameObject oldManWithCanePrefab;
    public GameObject sasquatchPrefab;

    public GameObject kidWithSkateboardPrefab;

    public GameObject golfCart1Prefab;
    public GameObject golfCart2LongPrefab;
    public GameObject tuktuk1Prefab;

    public GameObject deer1Prefab;
    public GameObject airplane1Prefab;
    /// <summary>
    /// carPolice1Prefab is marked 3 lane, like stegosaurus1Prefab, pterodactyl1Prefab and
    /// scorpion1Prefab in the themed sections.
    /// </summary>
    public GameObject carPolice1Prefab;  //3 lane
    public GameObject meteor1Prefab;

    /// <summary>
    /// There are two pug prefabs, a porch variant and a deer variant, next to deer1Prefab. They
    /// share the pug stem with pugBarkSound and with the pugW character set.
    /// </summary>
    public GameObject pugPorchPrefab;
    public GameObject pugDeerPrefab;

    // T-Rex Prefabs 
    public GameObject combinedWStreetWideTrexPrefab;
    /// <summary>
    /// These are T-Rex theme counterparts of the default floor prefabs. The Lava names stand in for
    /// explosion, water and splash, and the Orange names stand in for bushes, trees and the
    /// streetlight.
    /// </summary>
    public GameObject explosionLavaPrefab;
    public GameObject waterLavaPrefab;
    public GameObject waterSplashLavaPrefab;
    public GameObject bush2OrangePrefab; 
    public GameObject bush3OrangePrefab; 
    public GameObject tree1OrangePrefab; 
    public GameObject tree2OrangePrefab;
    public GameObject fireBush1TrexPrefab;
    public GameObject fireTree1TrexPrefab;
    public GameObject fireHydrantTrexPrefab;
    public GameObject streetLight1OrangePrefab;     
    public GameObject car2TrexPrefab;
    public GameObject car4WagonTrexPrefab;
    public GameObject car6MiniVanTrexPrefab;

    /// <summary>
    /// These are T-Rex counterparts of the three default golf cart and tuktuk prefabs, with the
    /// same names plus Trex.
    /// </summary>
    public GameObject golfCart1TrexPrefab;
    public GameObject golfCart2LongTrexPrefab;
    public GameObject tuktuk1TrexPrefab;

    public GameObject stegosaurus1Prefab;  // 3 lane
    public GameObject pterodactyl1Prefab;  // 3 lane  

    /// <summary>
    /// These are T-Rex versions of the six default pedestrians. SasquatchTrexPrefab starts with a
    /// capital letter, unlike sasquatchPrefab and sasquatchDesertPrefab, so case-sensitive searches
    /// for the stem miss one of them.
    /// </summary>
    public GameObject grimReaperTrexPrefab;  
    public GameObject kidWithSkateboardTrexPrefab;
    public GameObject ladyWithRollingPinTrexPrefab;
    public GameObject oldManNewspaperTrexPrefab;
    public GameObject oldManWithCaneTrexPrefab;
    public GameObject SasquatchTrexPrefab;

    // Desert Prefabs 
    public GameObject combinedWStreetWideDesertPrefab;
    /// <summary>
    /// The desert section declares two airplane candidates, airplaneDesertPrefab and
    /// airplaneUFOPrefab, where the other sections declare one each.
    /// </summary>
    public GameObject airplaneDesertPrefab;
    public GameObject airplaneUFOPrefab;
    public GameObject bush1PalmDesertPrefab; 
    public GameObject bush2PalmDesertPrefab; 
    public GameObject tree5PalmDesert; 
    public GameObject cactus1Prefab;
    public GameObject cactus2Prefab;
    public GameObject fireHydrantDesertPrefab; 
    public GameObject streetLight2Prefab;

    /// <summary>
    /// These are desert car and bush variants. The second car is spelled carDesert2prefab with a
    /// lowercase p, unlike its neighbours.
    /// </summary>
    public GameObject bushDesert1Prefab;
    public GameObject bushDesert2Prefab;       
    public GameObject carDesert1Prefab;
    public GameObject carDesert2prefab;
    public GameObject carDesert3Prefab;

    public GameObject golfCart1DesertPrefab;
    public GameObject golfCart2LongDesertPrefab;
    public GameObject tuktuk1DesertPrefab;

    public GameObject scorpion1Prefab;  // 3 lane

    /// <summary>
    /// Here are six desert pedestrians, matching the six T-Rex ones by role.
    /// </summary>
    public GameObject grimReaperDesertPrefab;  
    public GameObject kidWithSkateboardDesertPrefab;
    public GameObject ladyWithRollingPinDesertPrefab;
    public GameObject oldManNewspaperDesertPrefab;
    public GameObject oldManWithCaneDesertPrefab;
    public GameObject sasquatchDesertPrefab;

    // Snow Prefabs 
    

    public GameObject golfCartLastJeep1Prefab;
    /// <summary>
    /// The snow section's vehicle group continues. The jeep and tank variants are declared before
    /// floorSnowPrefab, not after it as the floor piece is in the other sections.
    /// </summary>
    public GameObject golfCartLastJeep1LtBluPrefab; 
    public GameObject golfCartLastJeep1LtGrnPrefab;
    public GameObject carTankLtGrnPrefab;
    public GameObject carTankTanPrefab;
    public GameObject carTankBlackPrefab; 

    /// <summary>
    /// This is the snow floor set. The number goes after Prefab in carSnowPrefab1 to carSnowPrefab3
    /// and golfCartSnowPrefab1 and golfCartSnowPrefab2, unlike car1Prefab in the default section.
    /// </summary>
    public GameObject floorSnowPrefab;
    public GameObject explosionSnowPrefab;
    public GameObject airplaneSnowPrefab; 
    public GameObject fireBushSnowPrefab;
    public GameObject fireTreeSnowPrefab;
    public GameObject bushSnow1Prefab;
    public GameObject bushSnow2Prefab;
    public GameObject treeSnow1Prefab;
    public GameObject treeSnow2Prefab;
    public GameObject carSnowPrefab1;
    public GameObject carSnowPrefab2;
    public GameObject carSnowPrefab3;
    public GameObject golfCartSnowPrefab1;
    public GameObject golfCartSnowPrefab2;
    public GameObject tuktukSnowPrefab;
    public GameObject fireHydrantSnowPrefab;
    public GameObject streetLightSnowPrefab;
    /// <summary>
    /// In the snow section, yetiPorchPrefab sits where pugPorchPrefab sits in the default section,
    /// and snowboarderPrefab takes the place of the skateboard kid.
    /// </summary>
    public GameObject yetiPorchPrefab;
    public GameObject grimReaperSnowPrefab;
    public GameObject snowboarderPrefab;
    public GameObject ladyWithRollingPinSnowPrefab;
    public GameObject oldManNewspaperSnowPrefab;
    public GameObject oldManWithCaneSnowPrefab;
    public GameObject deer1SnowPrefab;

    // Beach 
    public GameObject floorBeachPrefab;
    /// <summary>
    /// The beach section has huts instead of buildings, and buoy, surfer, shark fin and tourist
    /// props. Several pedestrians are reused under new names, such as
    /// oldManNewspaperWithoutShirtPrefab and kidWithSkateboardWhitePrefab.
    /// </summary>
    public GameObject buildingHut1Prefab;
    public GameObject buildingHut2Prefab;
    public GameObject buoyPrefab;
    public GameObject surfer1Prefab;
    public GameObject lifeguardTower1Prefab;
    public GameObject tree5PalmPrefab;
    public GameObject bush1PalmPrefab;
    public GameObject bush2PalmPrefab;
    public GameObject sharkFinPrefab;
    public GameObject airplaneBeachPrefab; 
    public GameObject touristPrefab;
    public GameObject beach1LifeguardCarPrefab;
    public GameObject beach2BuggyCarPrefab;
    public GameObject beach2BuggyCarGreenPrefab;
    public GameObject beachGolfCart1Prefab;
    public GameObject beachQuad1Prefab;
    public GameObject beachQuad1bluePrefab;
    public GameObject oldManNewspaperWithoutShirtPrefab;
    public GameObject kidWithSkateboardWhitePrefab;
    public GameObject ladyWithRollingPinBeachPrefab;
    public GameObject oldManWithCaneBeachPrefab;

    
    // Hollywood 
    public GameObject floorHollywoodPrefab;
    /// <summary>
    /// The Hollywood section uses waterLiquidGoldPrefab and waterLiquidGoldSplashPrefab for water.
    /// It declares its own meteor, meteorHollywoodPrefab, matching meteorFireHollywoodPrefab.
    /// kidWithHoverboardHollywoodPrefab takes the skateboard role.
    /// </summary>
    public GameObject explosionHollywoodPrefab;
    public GameObject fireBushHollywoodPrefab;
    public GameObject fireTreeHollywoodPrefab;
    public GameObject conesHollywoodPrefab;
    public GameObject waterLiquidGoldPrefab;
    public GameObject waterLiquidGoldSplashPrefab;
    public GameObject building1HollywoodPrefab;
    public GameObject building2HollywoodPrefab;
    public GameObject airplaneHollywoodPrefab;
    public GameObject tree1HollywoodPrefab; 
    public GameObject tree2HollywoodPrefab; 
    public GameObject bush1HollywoodPrefab;
    public GameObject bush2HollywoodPrefab;
    public GameObject firehydrantHollywoodPrefab;
    public GameObject streetlightHollywoodPrefab; 
    public GameObject meteorHollywoodPrefab; 
    public GameObject car1HollywoodPrefab;
    public GameObject car2HollywoodPrefab;
    public GameObject car3HollywoodPrefab;
    /// <summary>
    /// This section declares golfcartHollywood1Prefab with a lowercase c and the number after
    /// Hollywood, so the stem differs from golfCart1Prefab in the default section.
    /// </summary>
    public GameObject golfcartHollywood1Prefab; 
    public GameObject golfcartHollywood2Prefab;
    public GameObject tuktukHollywoodPrefab;
    public GameObject segwayPrefab;
    public GameObject oscarPorchPrefab;
    public GameObject ladyHollywoodPrefab;  
    public GameObject kidWithHoverboardHollywoodPrefab;
    public GameObject oldManNewspaperHollywoodPrefab;
    public GameObject oldManWithCaneHollywoodPrefab;



    // Baseplate Selection
    public Transform player;
    /// <summary>
    /// These baseplate references are Transforms for the player, the unicycle and the treadmill
    /// anchor. They sit beside three GameObject placeholders, and all six are Inspector-wired.
    /// </summary>
    public Transform uni;
    public Transform treadmillPH; 
    public GameObject characterPH;
    public GameObject pinsPH;
    public GameObject uniPH;

    // Selections 

    GameObject pinSelection; 
    /// <summary>
    /// Selection slots start here. Each holds the prefab chosen for one role from the candidate
    /// lists above, with one bullet slot next to pinSelection. As private fields they start null.
    /// </summary>
    GameObject bulletSelection;

    /// <summary>
    /// These are eight chosen character prefabs, one per slot. They are numbered like
    /// charPlaceholder1 to charPlaceholder8 and the char1 to char8 instances.
    /// </summary>
    GameObject charSelection1; 
    GameObject charSelection2;
    GameObject charSelection3;
    GameObject charSelection4; 
    GameObject charSelection5;
    GameObject charSelection6;
    GameObject charSelection7;
    GameObject charSelection8; 

    /// <summary>
    /// These are eight chosen unicycle prefabs, matching unicycle1 to unicycle8 and the uni
    /// placeholders by number.
    /// </summary>
    GameObject uniSelection1; 
    GameObject uniSelection2;
    GameObject uniSelection3;
    GameObject uniSelection4; 
    GameObject uniSelection5;
    GameObject uniSelection6;
    GameObject uniSelection7;
    GameObject uniSelection8; 

    /// <summary>
    /// These are per-role floor selections. Most have a matching Preload field further down, for
    /// example waterSelection with waterPreload and fireTreeSelection with fireTreePreload.
    /// centerSelection and conesSelection have none.
    /// </summary>
    GameObject centerSelection;
    GameObject conesSelection;
    GameObject waterSelection;
    GameObject waterSplashSelection;
    GameObject jumprampSelection;
    GameObject leftSide_1_ObjectSelection;
    GameObject leftSide_2_ObjectSelection;
    GameObject explosionSelection; 
    GameObject fireBushSelection; 
    GameObject fireTreeSelection; 
    /// <summary>
    /// There are lane selections for seven lanes, 0 to 6. Lane 0 has six variants, lanes 1, 3 and 5
    /// have two, lanes 2 and 4 have three, and lane 6 has one, nineteen slots in all, each paired
    /// with an identically stemmed Preload.
    /// </summary>
    GameObject lane0WO1Selection;
    GameObject lane0WO2Selection;
    GameObject lane0WO3Selection;
    GameObject lane0WO4Selection;
    GameObject lane0WO5Selection;
    GameObject lane0WO6Selection;
    GameObject lane1WO1Selection;
    GameObject lane1WO2Selection;
    GameObject lane2WO1Selection;
    GameObject lane2WO2Selection;
    GameObject lane2WO3Selection;
    GameObject lane3WO1Selection;
    GameObject lane3WO2Selection;
    GameObject lane4WO1Selection;
    GameObject lane4WO2Selection;
    GameObject lane4WO3Selection;
    GameObject lane5WO1Selection;
    GameObject lane5WO2Selection;
    GameObject lane6WO1Selection;

    /// <summary>
    /// These hold the chosen airplane and meteor prefabs. The spawned instances are airplaneGO,
    /// meteor1GO and meteor2GO.
    /// </summary>
    GameObject airplaneSelection; 
    GameObject meteorSelection; 

    /// <summary>
    /// These are ParticleSystem slots for the chosen window-crash and meteor-fire prefabs.
    /// meteorFirePreload and windowCrashPreload are their preload twins.
    /// </summary>
    ParticleSystem windowCrashSelection;
    ParticleSystem meteorFireSelection;
    ParticleSystem meteorFirePreload;

    /* Gameobjects and Objects */

    GameObject pin1;
    /// <summary>
    /// Spawned pin instances, numbered like the three pin placeholders.
    /// </summary>
    GameObject pin2;
    GameObject pin3;

    /// <summary>
    /// There are eight spawned character instances and, below, eight unicycle instances, all null
    /// until something instantiates into them.
    /// </summary>
    GameObject char1;
    GameObject char2; 
    GameObject char3; 
    GameObject char4;  
    GameObject char5; 
    GameObject char6; 
    GameObject char7;   
    GameObject char8;

    GameObject unicycle1; 
    GameObject unicycle2;
    GameObject unicycle3;
    GameObject unicycle4;
    GameObject unicycle5; 
    GameObject unicycle6;
    GameObject unicycle7;
    GameObject unicycle8;

    /// <summary>
    /// Only one treadmill instance is declared, although there are eight treadmill textures and
    /// eight treadmill MeshRenderer fields.
    /// </summary>
    GameObject treadmill1;

    // Floor Estimates 
    GameObject startinglineMinus5Center; 
    /// <summary>
    /// Floor positions are named by offset from the starting line in steps of 3: -5, -2, 1, 4, 7,
    /// 10, 13, 16, 19, 22, 25. That gives eleven centers. With startinglinePlus33Water that makes
    /// twelve, matching floorObjectArrayLengthInt = 12.
    /// </summary>
    GameObject startinglineMinus2Center; 
    GameObject startingLine1Center; 
    GameObject startinglinePlus4Center; 
    GameObject startinglinePlus7Center; 
    GameObject startinglinePlus10Center; 
    GameObject startinglinePlus13Center;
    GameObject startinglinePlus16Center; 
    GameObject startinglinePlus19Center; 
    GameObject startinglinePlus22Center; 
    GameObject startinglinePlus25Center;  
    /// <summary>
    /// The water piece sits at offset 33, 8 past the last floor center at 25 rather than the usual
    /// step of 3.
    /// </summary>
    GameObject startinglinePlus33Water; 

    /// <summary>
    /// There are three jump ramps and three more ramps indexed 0 to 2. The indexed trio matches
    /// jumpRampMoreArrayLength = 3 and the counter below, and each of the six has a MeshRenderer
    /// field further down.
    /// </summary>
    GameObject jumpRamp1;
    GameObject jumpRamp2;
    GameObject jumpRamp3;
    GameObject jumpRampMore0; 
    GameObject jumpRampMore1; 
    GameObject jumpRampMore2; 

    /// <summary>
    /// Starts at 0, the first index of jumpRampMore0 to jumpRampMore2.
    /// </summary>
    int jumpRampMoreArrayCounter = 0;   

    GameObject conesMinus2;
    /// <summary>
    /// The cones use every second floor offset starting at -2: -2, 4, 10, 16 and 22, five pieces
    /// spaced 6 apart.
    /// </summary>
    GameObject conesPlus4;
    GameObject conesPlus10;
    GameObject conesPlus16;
    GameObject conesPlus22;

    /// <summary>
    /// Left-side buildings use the same eleven offsets as the floor centers, -5 to 25 in steps of
    /// 3, which is why leftSideObjectsArrayLengthInt is 11. The second row below repeats the same
    /// offsets.
    /// </summary>
    GameObject buildingLeft_1_Minus5;
    GameObject buildingLeft_1_Minus2;
    GameObject buildingLeft_1_1;
    GameObject buildingLeft_1_Plus4;
    GameObject buildingLeft_1_Plus7;
    GameObject buildingLeft_1_Plus10;          
    GameObject buildingLeft_1_Plus13;          
    GameObject buildingLeft_1_Plus16;          
    GameObject buildingLeft_1_Plus19;          
    GameObject buildingLeft_1_Plus22;          
    GameObject buildingLeft_1_Plus25;          

    /// <summary>
    /// This second left-side row has its own counter, leftSide_2_ObjectsArrayCounter, starting at 0
    /// like the first row's.
    /// </summary>
    GameObject buildingLeft_2_Minus5;
    GameObject buildingLeft_2_Minus2;
    GameObject buildingLeft_2_1;
    GameObject buildingLeft_2_Plus4;
    GameObject buildingLeft_2_Plus7;
    GameObject buildingLeft_2_Plus10;          
    GameObject buildingLeft_2_Plus13;          
    GameObject buildingLeft_2_Plus16;          
    GameObject buildingLeft_2_Plus19;          
    GameObject buildingLeft_2_Plus22;          
    GameObject buildingLeft_2_Plus25;      

    /// <summary>
    /// Lanes 1, 3 and 5 keep eight instances per variant, indexed _0 to _7. Lanes 2 and 4 keep
    /// five.
    /// </summary>
    GameObject lane1WO1_0; 
    GameObject lane1WO1_1;
    GameObject lane1WO1_2; 
    GameObject lane1WO1_3; 
    GameObject lane1WO1_4; 
    GameObject lane1WO1_5; 
    GameObject lane1WO1_6; 
    GameObject lane1WO1_7; 

    GameObject lane1WO2_0; 
    GameObject lane1WO2_1;
    GameObject lane1WO2_2; 
    GameObject lane1WO2_3; 
    GameObject lane1WO2_4;
    GameObject lane1WO2_5; 
    GameObject lane1WO2_6; 
    GameObject lane1WO2_7; 

    /// <summary>
    /// There are five lane 2 instances per variant, pairing by index with the public lane2WO1PH_0
    /// to lane2WO3PH_4 placeholders.
    /// </summary>
    GameObject lane2WO1_0;   
    GameObject lane2WO1_1;
    GameObject lane2WO1_2;
    GameObject lane2WO1_3; 
    GameObject lane2WO1_4;  

    GameObject lane2WO2_0;
    GameObject lane2WO2_1;
    GameObject lane2WO2_2;
    GameObject lane2WO2_3;
    GameObject lane2WO2_4; 

    GameObject lane2WO3_0;   
    GameObject lane2WO3_1;
    GameObject lane2WO3_2;
    GameObject lane2WO3_3;
    GameObject lane2WO3_4; 

    GameObject lane3WO1_0;
    GameObject lane3WO1_1;
    GameObject lane3WO1_2; 
    GameObject lane3WO1_3; 
    GameObject lane3WO1_4; 
    GameObject lane3WO1_5; 
    GameObject lane3WO1_6; 
    GameObject lane3WO1_7; 

    GameObject lane3WO2_0;
    GameObject lane3WO2_1;
    GameObject lane3WO2_2;
    GameObject lane3WO2_3; 
    GameObject lane3WO2_4;
    GameObject lane3WO2_5;
    GameObject lane3WO2_6;
    GameObject lane3WO2_7;

    /// <summary>
    /// Lane 4 instances mirror lane 2 and pair with the lane4 placeholders by variant and index.
    /// </summary>
    GameObject lane4WO1_0;   
    GameObject lane4WO1_1;
    GameObject lane4WO1_2;
    GameObject lane4WO1_3; 
    GameObject lane4WO1_4; 

    GameObject lane4WO2_0;
    GameObject lane4WO2_1;
    GameObject lane4WO2_2;
    GameObject lane4WO2_3; 
    GameObject lane4WO2_4; 

    GameObject lane4WO3_0;   
    GameObject lane4WO3_1;
    GameObject lane4WO3_2;
    GameObject lane4WO3_3; 
    GameObject lane4WO3_4;

    /// <summary>
    /// Lane 5 has two variants with eight instances each, like lanes 1 and 3.
    /// </summary>
    GameObject lane5WO1_0; 
    GameObject lane5WO1_1; 
    GameObject lane5WO1_2;
    GameObject lane5WO1_3; 
    GameObject lane5WO1_4;
    GameObject lane5WO1_5; 
    GameObject lane5WO1_6; 
    GameObject lane5WO1_7;
 
    GameObject lane5WO2_0;
    GameObject lane5WO2_1;
    GameObject lane5WO2_2;
    GameObject lane5WO2_3; 
    GameObject lane5WO2_4; 
    GameObject lane5WO2_5;
    GameObject lane5WO2_6;
    GameObject lane5WO2_7;

    /// <summary>
    /// There is one airplane instance and two meteors, each meteor with its own fire ParticleSystem
    /// and Rigidbody, meteor1RB and meteor2RB, so the two can move independently.
    /// </summary>
    GameObject airplaneGO; 
    GameObject meteor1GO;
    GameObject meteor2GO; 
    ParticleSystem meteor1Fire;
    ParticleSystem meteor2Fire; 

    /// <summary>
    /// These public arrays are serialized, so their lengths come from the Inspector. The bullet
    /// placeholder, moving-flag and Z-velocity arrays are parallel by index, so all three have to
    /// hold bulletsPHArrayLength, which is 24, entries.
    /// </summary>
    public GameObject[] bulletsPHArray;
    public bool[] bulletsMovingArray; //  Bullets PH  

    public GameObject treadmill1Prefab; 

    Vector3 playerPosition; 
    Vector3 currentBulletPosition;
    public float[] bulletsZVelocityArray;
 
    /// <summary>
    /// The twelve and eleven here match the twelve floor pieces, eleven centers plus the water, and
    /// the eleven left-side offsets declared above.
    /// </summary>
    int floorObjectsArrayCounter = 0; 
    int floorObjectArrayLengthInt = 12;   
    int leftSideObjectsArrayLengthInt = 11;  

    public GameObject charSelectCanvas;

    GameObject objPos;
    /// <summary>
    /// The last and static Z positions are ints while playerZPositionFloat is a float. An explicit
    /// (int) cast truncates toward zero, so 12.7 becomes 12 and -0.7 becomes 0, which affects
    /// positions just behind the origin.
    /// </summary>
    int playerLastZPosition;
    float playerZPositionFloat; 
    float floorForwardBuffer = 42; // this may change with translation 
    float newFloorZPosition; 
    float floorObjectCurrentZPosition; 

    /// <summary>
    /// There are two counters and one random value for the two left-side building rows. Both
    /// counters start at 0.
    /// </summary>
    private int leftSide_1_ObjectsArrayCounter = 0; 
    private int leftSide_2_ObjectsArrayCounter = 0; 
    private int randomNumLeftSide; 

    /// <summary>
    /// These are two ints, one per jump ramp, with LR in their names.
    /// </summary>
    int randomJumpRamp1LRVar;
    int randomJumpRamp2LRVar; 

    Vector3 newJumpRamp1Pos;
    Vector3 newJumpRamp2Pos;
    Vector3 newJumpRamp3Pos;
    Vector3 newJumpRampReverse1Pos;
    Vector3 newJumpRampReverse2Pos; 
    /// <summary>
    /// This float starts at 0 until written, so anything comparing against it on the first pass
    /// sees 0.
    /// </summary>
    float priorJumpRampMoreZPosition;
    Vector3 newCoinPosition;

    /// <summary>
    /// The current and prior coin flags form a two-step history. Both start false.
    /// </summary>
    bool coinGeneratedCurrent;
    bool coinGeneratedPrior;

    /// <summary>
    /// Three stationary positions are named Prior2, Prior1 and Current, a three-step history with
    /// Prior2 the oldest. All start at Vector3.zero.
    /// </summary>
    Vector3 WOStationaryPositionPrior2;
    Vector3 WOStationaryPositionPrior1;
    Vector3 WOStationaryPositionCurrent;

    Vector3 newJumpRampMorePosition; 
    /// <summary>
    /// The ramp X coordinate is held as an int, so only whole-unit X values can be stored in it.
    /// </summary>
    int newJumpRampMoreXPosition; 
    int randomJumpRampMore;

    MeshRenderer treadmill1MR;
    MeshRenderer treadmill2MR;
    MeshRenderer treadmill3MR;
    MeshRenderer treadmill4MR;
    MeshRenderer treadmill5MR;
    MeshRenderer treadmill6MR;
    MeshRenderer treadmill7MR;
    MeshRenderer treadmill8MR;

    /// <summary>
    /// There are six jump ramp renderers, one per ramp object. They are the natural place for the
    /// two jump ramp textures declared near the top.
    /// </summary>
    MeshRenderer jumpRamp1Renderer;
    MeshRenderer jumpRamp2Renderer;
    MeshRenderer jumpRamp3Renderer;
    MeshRenderer jumpRampMore0Renderer;
    MeshRenderer jumpRampMore1Renderer;
    MeshRenderer jumpRampMore2Renderer;

    // Losing Screen  
    GameObject pin1DeathScene;
    /// <summary>
    /// These death-scene pins mirror the three pin placeholders and pin instances by number.
    /// </summary>
    GameObject pin2DeathScene;
    GameObject pin3DeathScene;

    /// <summary>
    /// Two extra cameras and the character-select scroll controller are serialized references. A
    /// field left empty stays null.
    /// </summary>
    public Camera mainCameraDuplicate;
    public Camera prizeMachineCamera; 
    public ScrollRectSnapController_CharSelect scrollRectSnapController_CharSelectRef;

    /// <summary>
    /// These are serialized UI objects: the overlay and its button, the settings panel with its
    /// close button, the game-over panel, the screenshot button and the restart button.
    /// </summary>
    public GameObject canvasOverlay;
    public GameObject canvasOverlayPMButton; 
    public GameObject settingsPanel;  
    public GameObject closeSettingsPanelButton; 
    public GameObject gameOverPanel;
    public GameObject screenshotButton; 
    public GameObject restartButton;

    /// <summary>
    /// Starts false.
    /// </summary>
    bool airplaneMoving;

    /// <summary>
    /// This is an int rather than a bool and starts at 0 until written.
    /// </summary>
    int soundsOn; 

    /* Array variables */
    Rigidbody meteor1RB;
    Rigidbody meteor2RB; 

    /// <summary>
    /// These private bullet arrays have no initializer, so they stay null until code creates them.
    /// Indexing them earlier throws NullReferenceException. bulletsPHTransformArray holds Vector3
    /// values, not Transform references.
    /// </summary>
    GameObject[] bulletsChildArray; 
    Rigidbody[] bulletsChildArrayRB;
    Transform[] bulletsChildTransformArray;

    Vector3[] bulletsPHTransformArray; 
    bool[] bulletFiredArray; 
    /// <summary>
    /// This is a public int array, so it is serialized and its initial length comes from the
    /// Inspector.
    /// </summary>
    public int[] unlockedCharArrayLocal;

    /// <summary>
    /// There are preload slots for effects, ramps, buildings, the meteor, the bomb and each lane
    /// variant. Most share a stem with a Selection field above.
    /// </summary>
    GameObject waterPreload;
    GameObject waterSplashPreload;
    GameObject jumpRampPreload;
    GameObject explosionPreload; 
    GameObject fireBushPreload; 
    GameObject fireTreePreload; 
    GameObject leftside_1_Preload;
    GameObject leftside_2_Preload;
    GameObject meteor_Preload; 
    GameObject bombPreload; 
    ParticleSystem windowCrashPreload;
    GameObject lane0WO1Preload;
    GameObject lane0WO2Preload;
    GameObject lane0WO3Preload;
    GameObject lane0WO4Preload;
    GameObject lane0WO5Preload;
    GameObject lane0WO6Preload;
    GameObject lane1WO1Preload;
    GameObject lane1WO2Preload;
    GameObject lane2WO1Preload;
    GameObject lane2WO2Preload;
    GameObject lane2WO3Preload;
    GameObject lane3WO1Preload;
    GameObject lane3WO2Preload;
    GameObject lane4WO1Preload;
    GameObject lane4WO2Preload;
    GameObject lane4WO3Preload;
    GameObject lane5WO1Preload;
    GameObject lane5WO2Preload;
    GameObject lane6WO1Preload;
    GameObject coinPreload;

    /// <summary>
    /// The coin star preload is a SpriteRenderer, matching the type of starSpritePrefab rather than
    /// the GameObject coinStarPrefab.
    /// </summary>
    SpriteRenderer coinStarPreload; 

    /// <summary>
    /// These are fixed lengths for the pooled groups. bulletsPHArrayLength 24 matches bullet0PH to
    /// bullet23PH, jumpRampMoreArrayLength 3 matches jumpRampMore0 to jumpRampMore2, and each lane
    /// 2 and lane 4 length of 5 matches its _0 to _4 instances. Change a length only together with
    /// its fields and Inspector arrays.
    /// </summary>
    int bulletCounter = 0; 
    int windowCrashCounter = 4; 
    int bulletsPHArrayLength = 24; 
    int windowCrashArrayLength = 3; 
    int coinsArrayLength = 15;   
    int jumpRampMoreArrayLength = 3; 
    int lane2WO1ArrayLength = 5;
    int lane2WO2ArrayLength = 5;
    int lane2WO3ArrayLength = 5;
    int lane4WO1ArrayLength = 5;
    int lane4WO2ArrayLength = 5;
    int lane4WO3ArrayLength = 5;
    int lane1WO1ArrayRBLength = 5; 
    int lane0WO1ArrayLength = 8; 
    int lane6WO1ArrayLength = 5; 

    /// <summary>
    /// There is one counter per lane variant group. All start at 0, the first index of their
    /// groups.
    /// </summary>
    int lane0WO1Counter = 0; 
    int lane1WO1Counter = 0; 
    int lane1WO2Counter = 0; 
    int lane2WO1Counter = 0; 
    int lane2WO2Counter = 0; 
    int lane2WO3Counter = 0;
    int lane3WO1Counter = 0; 
    int lane3WO2Counter = 0; 
    int lane4WO1Counter = 0; 
    int lane4WO2Counter = 0; 
    int lane4WO3Counter = 0;  
    int lane5WO1Counter = 0; 
    int lane5WO2Counter = 0;
    int lane6WO1Counter = 0;

    int currentUniSelection = 0; 
    /// <summary>
    /// Stationary-object random value and starting Z values, as ints.
    /// </summary>
    int WOstationaryRNG; 
    int WOstationaryZStartingPosition;
    int lane6ZStartingPosition;

    /// <summary>
    /// These random values for lanes 0, 1, 5 and 3 are declared in that order. Their matching
    /// new-position fields follow the same order further down.
    /// </summary>
    int lane0RNG; 
    int lane1RNG;
    int lane5RNG;
    int lane3RNG;
    int lane0WOSelectionRNG;
    int airplaneRNG;
    int airplaneXPositionRNG;
    int airplaneXPosition;

    /// <summary>
    /// These airplane buffers have no initializer and start at 0.
    /// </summary>
    int airplaneForwardBuffer;
    int airplaneBackwardBuffer;
    Vector3 lane0WONewPosition;
    Vector3 lane1WONewPosition;
    Vector3 lane5WONewPosition;
    Vector3 lane3WONewPosition;
    Vector3 lane6WONewPosition;
    /// <summary>
    /// There are two recycle reference positions, one shared by lanes 1 and 3 and one by lanes 2
    /// and 4.
    /// </summary>
    float playerZPositionForRecycleLanes1And3;
    float playerZPositionForRecycleLanes2And4;
    /// <summary>
    /// There is one Y position per lane variant, fourteen floats in all, matching the lane counters
    /// above. Each starts at 0.
    /// </summary>
    float lane0WO1YPosition; 
    float lane1WO1YPosition;
    float lane1WO2YPosition;
    float lane2WO1YPosition;
    float lane2WO2YPosition;
    float lane2WO3YPosition; 
    float lane3WO1YPosition;
    float lane3WO2YPosition;
    float lane4WO1YPosition;
    float lane4WO2YPosition;
    float lane4WO3YPosition;
    float lane5WO1YPosition;
    float lane5WO2YPosition;
    float lane6WO1YPosition;

    // Coin Variables 
    int coinsArrayCounter = 0;
    /// <summary>
    /// Coin roll and per-lane coin rolls for lanes 1, 5 and 3.
    /// </summary>
    int coinsRNG;
    /// <summary>
    /// This is 100, while lane0Probability is 75 and airplaneProbability is 50. The comment on
    /// airplaneCounter refers to these as percentages.
    /// </summary>
    int coinProbability = 100;
    int coinLane1RNG; 
    int coinLane5RNG;
    int coinLane3RNG; 

    /// <summary>
    /// Rotations are stored for the lane 1 to 4 variants only. Until assigned, each is
    /// default(Quaternion), which is all zeros rather than Quaternion.identity, so it is not a
    /// valid rotation to apply.
    /// </summary>
    Quaternion lane1WO1rotation;
    Quaternion lane1WO2rotation;
    Quaternion lane2WO1rotation; 
    Quaternion lane2WO2rotation; 
    Quaternion lane2WO3rotation; 
    Quaternion lane3WO1rotation; 
    Quaternion lane3WO2rotation;
    Quaternion lane4WO1rotation;
    Quaternion lane4WO2rotation;
    Quaternion lane4WO3rotation;

    GameObject explosionInvisibleForce;
    Quaternion bulletsChildlocalRotation;  // parent child fix 
    Vector3 bulletsChildlocalPosition; // parent child fix 

    /// <summary>
    /// The local rotation also starts as the all-zero default(Quaternion) until written, not
    /// identity.
    /// </summary>
    Quaternion airplaneStartingLocalRotation;
    Vector3 airplaneStartingLocalPosition;

    /// <summary>
    /// The spawn random values and probabilities for lanes 2, 4 and 6 have no initializer, so each
    /// probability is 0 until set, unlike the initialized ones at lane0Probability.
    /// </summary>
    int WOMovingSpawnLane2RNG;
    int WOMovingSpawnLane2Probability;

    int WOMovingSpawnLane4RNG;
    int WOMovingSpawnLane4Probability;
    int WOMovingSpawnLane6RNG;
    int WOMovingSpawnLane6Probability;
    /// <summary>
    /// There are six spawn Z positions and, below, six reverse-ramp Y velocities, one for each
    /// moving variant in lanes 2 and 4 (three variants each).
    /// </summary>
    int newSpawnZPositionLane2WO1;
    int newSpawnZPositionLane2WO2;
    int newSpawnZPositionLane2WO3;
    int newSpawnZPositionLane4WO1;
    int newSpawnZPositionLane4WO2;
    int newSpawnZPositionLane4WO3;

    float jumpRampReverseYVelocityLane2WO1; 
    float jumpRampReverseYVelocityLane2WO2;
    float jumpRampReverseYVelocityLane2WO3;
    float jumpRampReverseYVelocityLane4WO1;
    float jumpRampReverseYVelocityLane4WO2;
    float jumpRampReverseYVelocityLane4WO3;

    /// <summary>
    /// Shared velocity vectors for moving objects and the airplane. Both start at Vector3.zero.
    /// </summary>
    Vector3 newWOMovingVelocity;
    Vector3 airplaneVelocity;

    /// <summary>
    /// These three probabilities have initializers, unlike the lane 2, 4 and 6 spawn probabilities
    /// above.
    /// </summary>
    int lane0Probability = 75; 
    int airplaneProbability = 50; 
    int airplaneCounter = 0; // 0 = no airplane, 1 = airplane recycled Probability%
    /// <summary>
    /// There is one random value per lane to choose among its three variants. Lanes 2 and 4 are the
    /// only lanes with three.
    /// </summary>
    int lane2WO1OR2OR3RNG;
    int lane4WO1OR2OR3RNG; 

    /// <summary>
    /// These are per-lane speed limits for lanes 2 and 4. They are floats starting at 0.
    /// </summary>
    float lane2SpeedLimit;
    float lane4SpeedLimit;

    /// <summary>
    /// These are statistics and achievement counters, all starting at 0. Being instance fields,
    /// they start over at 0 in every new Loader instance, including after a scene reload. Fields
    /// with ThisPlay in the name sit beside lifetime-style counterparts, such as
    /// shotUpperWindowCounter and shotUpperWindowCounterThisPlay.
    /// </summary>
    int secretHitYetiCounter = 0; 
    int policeCarRunIntoCounter = 0; 
    int gamesSinceDownloadCounter = 0; 
    int shotPersonCounter = 0; 
    int treeAndBushHitCounter = 0; 
    int shotUpperWindowCounter = 0; 
    int shotUpperWindowCounterThisPlay = 0; 
    int shotOrangeCarCounter = 0; 
    int ranIntoTallGreenBushCounter = 0; 
    int treeAndBushRunIntoCounter = 0; 
    /// <summary>
    /// This is static, so the 0 initializer runs once per process. After that it keeps its last
    /// value across scene reloads, unlike the instance counters around it.
    /// </summary>
    public static int coinsTotalSinceDownloadOld = 0;
    int scoreCounter = 0;  
    int airplaneHitCounter = 0; 
    int redTruckRanIntoCounter = 0; 
    int carRunIntoCounter = 0; 
    int fireHydrantRunIntoCounter = 0; 
    int fireHydrantRunIntoThisPlayCounter = 0;
    int waterDeathCounter = 0; 
    int frontDoorHitCounter = 0; 
    int deerRunIntoCounter = 0; 
    int coinsPickedUpCounter = 0; 
    int secretHitSasquatchCounter = 0; 
    int secretHitGrimReaperCounter = 0; 
    int prizeMachineDuplicateCounter = 0; 
    int secretSurferHitCounter = 0; 
    int secretWatchedAdCounter = 0; 
    int helipadLandingCounter = 0; 
    int collectedOscarCounter = 0; 
    int objectOnRoofCounter = 0; 
    int objectOnRoofCounterThisPlay = 0; 
    int playerHitMeteorCounter = 0; 
    int ranIntoOldManNewspaper1Counter = 0; 
    int ranIntoLadyRedDressCounter = 0; 
    int RanIntoStreetlightCounter = 0; 
    int shotBlueHatSkaterCounter = 0; 
    int shotBlueCarCounter = 0; 
    int shotFatSnowyTreeCounter = 0; 
    int ranIntoSnowboarderCounterThisPlay = 0; 
    int shotBombBoxThisPlayCounter = 0; 
    int ranIntoPurpleTukTukCounter = 0; 
    int shotOldManWithCaneCounterThisPlay = 0;
    int shotTallSkinnyGreenBushCounterThisPlay = 0; 
    int shotGreenDoorCounterThisPlay = 0; 
    int shotYellowDoorCounterThisPlay = 0;

    /// <summary>
    /// Twenty-four limits follow, one per secret stem, from 160 for the yeti to 1730 for grim. They
    /// are not in ascending order: after grim's 1730 come jack at 780, queen at 200 and king at
    /// 250. Read each value by name rather than assuming declaration order.
    /// </summary>
    int secretHitYetiLimit = 160;
    int secretHitSheriffLimit = 400;
    int secretGodfatherLimit = 600;   
    int secretLumberjackLimit = 800;  
    int secretRockstarLimit = 900;  
    int secretPilotLimit = 1000; 
    int secretStewartLimit = 1100; 
    int secretPoliceLimit = 1200; 
    int secretFireLimit = 1300; 
    int secretVikingLimit = 1400; 
    int secretMormonLimit = 1500;  
    int secretHunterLimit = 1600; 
    int secretSasqLimit = 1665;
    int secretGrimLimit = 1730;  
    int secretJackLimit = 780; 
    int secretQueenLimit = 200;
    int secretKingLimit = 250;
    int secretSharksuitLimit = 200;
    int secretCouchPotatoLimit = 1200;
    int secretFlickLimit = 400;
    int secretArmchairLimit = 300; 
    int secretBingeLimit = 300; 
    int secretCriticLimit = 500; 
    int secretActressLimit = 500;

    /// <summary>
    /// There are twenty-four instance flags, one per limit above with the same stem, all starting
    /// false. They start false again in each new Loader instance.
    /// </summary>
    bool secretYetiUnlocked = false;
    bool secretSheriffUnlocked = false;  
    bool secretGodfatherUnlocked = false;  
    bool secretLumberjackUnlocked = false;  
    bool secretRockstarUnlocked = false;  
    bool secretPilotUnlocked = false;  
    bool secretStewartUnlocked = false;  
    bool secretPoliceUnlocked = false; 
    bool secretFireUnlocked = false;  
    bool secretVikingUnlocked = false; 
    bool secretMormonUnlocked = false;  
    bool secretHunterUnlocked = false;  
    bool secretSasqUnlocked = false;  
    bool secretGrimUnlocked = false;   
    bool secretJackUnlocked = false;  
    bool secretQueenUnlocked = false;  
    bool secretKingUnlocked = false;  
    bool secretSharksuitUnlocked = false;  
    bool secretCouchPotatoUnlocked = false; 
    bool secretFlickUnlocked = false;  
    bool secretArmchairUnlocked = false; 
    bool secretBingeUnlocked = false; 
    bool secretCriticUnlocked = false;  
    bool secretActressUnlocked = false; 

    /// <summary>
    /// There are twenty-four static per-run flags matching the instance flags by stem, with couch
    /// spelled without Potato. Their false initializers run once per process, so a scene reload
    /// alone does not return them to false.
    /// </summary>
    public static bool secretYetiUnlockedThisPlay = false;
    public static bool secretSheriffUnlockedThisPlay = false;   
    public static bool secretGodfatherUnlockedThisPlay = false;   
    public static bool secretLumberjackUnlockedThisPlay = false;   
    public static bool secretRockstarUnlockedThisPlay = false;    
    public static bool secretPilotUnlockedThisPlay = false;    
    public static bool secretStewartUnlockedThisPlay = false;    
    public static bool secretPoliceUnlockedThisPlay = false;   
    public static bool secretFireUnlockedThisPlay = false;    
    public static bool secretVikingUnlockedThisPlay = false;   
    public static bool secretMormonUnlockedThisPlay = false;    
    public static bool secretHunterUnlockedThisPlay = false;    
    public static bool secretSasqUnlockedThisPlay = false;    
    public static bool secretGrimUnlockedThisPlay = false;     
    public static bool secretJackUnlockedThisPlay = false;    
    public static bool secretQueenUnlockedThisPlay = false;    
    public static bool secretKingUnlockedThisPlay = false;    
    public static bool secretSharksuitUnlockedThisPlay = false;    
    public static bool secretCouchUnlockedThisPlay = false;    
    public static bool secretFlickUnlockedThisPlay = false;    
    public static bool secretArmchairUnlockedThisPlay = false;    
    public static bool secretBingeUnlockedThisPlay = false;    
    public static bool secretCriticUnlockedThisPlay = false;    
    public static bool secretActressUnlockedThisPlay = false; 

    // Analytic Dictionaries 
    static Dictionary<string, int> eb;  // analytic dictionary eb 
    static Dictionary<string, int> ec;  // analytic dictionary ec 
    static Dictionary<string, int> ed;  // analytic dictionary ed 
}
