/*
 * Runs the mission-failed screen. Awake reads the selected chapter and stage from
 * MissionController and writes the matching heading and tip into two UILabels. Start hides the
 * player and the gameplay buttons, and logs a failure event if an analytics component is found.
 * Three button handlers leave through LoadAfterLoadingScreen, which shows the loading screen,
 * waits three seconds and loads a scene. BtnPressed_Resume instead reactivates what was hidden and
 * destroys this object, so _hiddenGamePlayBtns is the state shared between hiding and resuming.
 * Each button plays a click sound through an object named SoundManagerGamePlay and may ask an
 * object named GoogleMobileAdsObj to show an ad.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Needs an object tagged GamePlayController and a MissionController instance in Awake, and an
/// active object tagged Player in Start. Every button handler needs an active object named
/// SoundManagerGamePlay, because GameObject.Find returns null without one and the SendMessage that
/// follows then throws.
/// </summary>
public class GameOverController : MonoBehaviour
{
    GameObject fadeInout;
    GameObject _fadeIn;

    GamePlayController _gamePlayController;
    // Hidden by Start, shown again by BtnPressed_Resume.
    GameObject _player;
    /// <summary>
    /// Filled by ResetTimeAndHideGamePlayBtns in the order the objects are found, and read only by
    /// BtnPressed_Resume, which reactivates each entry. It is created at declaration, so the first
    /// Add never meets a null list.
    /// </summary>
    List<GameObject> _hiddenGamePlayBtns = new List<GameObject>();
    /// <summary>
    /// Assigned in the Inspector. ShowMissionStatement writes both labels during Awake, so an
    /// unassigned label makes Awake throw for any chapter and stage that has a case.
    /// </summary>
    public UILabel _label_heading,_label_description;

    /// <summary>
    /// Copied once in Awake: the chapter comes from selectedMission and the stage from
    /// selectedLevel. Start logs _chapterNumber but reads selectedLevel again instead of using
    /// _missionNumber.
    /// </summary>
    int _chapterNumber,_missionNumber;

    /// <summary>
    /// Public, so it may hold an Inspector value. Start replaces it whenever an object tagged
    /// Analytics exists and keeps the Inspector value otherwise.
    /// </summary>
    public GoogleAnalyticsV4 ref_analytics;
    /// <summary>
    /// Shown by LoadAfterLoadingScreen before any scene change; if unassigned, the coroutine
    /// throws and nothing loads.
    /// </summary>
    public GameObject loadingScreen;

    #region Mission_Statement_Strings
    /// <summary>
    /// There are 45 heading fields, one for each of 3 chapters × 15 stages, and all hold the same
    /// text. ShowMissionStatement picks one by chapter and stage, so changing the heading for a
    /// single stage means editing that stage's own field.
    /// </summary>
    string heading_chapter_1_mission_1 = "Mission Failed!";
    string heading_chapter_1_mission_2 = "Mission Failed!";
    string heading_chapter_1_mission_3 = "Mission Failed!";
    string heading_chapter_1_mission_4 = "Mission Failed!";
    string heading_chapter_1_mission_5 = "Mission Failed!";
    string heading_chapter_1_mission_6 = "Mission Failed!";
    string heading_chapter_1_mission_7 = "Mission Failed!";
    string heading_chapter_1_mission_8 = "Mission Failed!";
    string heading_chapter_1_mission_9 = "Mission Failed!";
    string heading_chapter_1_mission_10 = "Mission Failed!";
    string heading_chapter_1_mission_11 = "Mission Failed!";
    string heading_chapter_1_mission_12 = "Mission Failed!";
    string heading_chapter_1_mission_13 = "Mission Failed!";
    string heading_chapter_1_mission_14 = "Mission Failed!";
    string heading_chapter_1_mission_15 = "Mission Failed!";

    string heading_chapter_2_mission_1 = "Mission Failed!";
    string heading_chapter_2_mission_2 = "Mission Failed!";
    string heading_chapter_2_mission_3 = "Mission Failed!";
    string heading_chapter_2_mission_4 = "Mission Failed!";
    string heading_chapter_2_mission_5 = "Mission Failed!";
    string heading_chapter_2_mission_6 = "Mission Failed!";
    string heading_chapter_2_mission_7 = "Mission Failed!";
    string heading_chapter_2_mission_8 = "Mission Failed!";
    string heading_chapter_2_mission_9 = "Mission Failed!";
    string heading_chapter_2_mission_10 = "Mission Failed!";
    string heading_chapter_2_mission_11 = "Mission Failed!";
    string heading_chapter_2_mission_12 = "Mission Failed!";
    string heading_chapter_2_mission_13 = "Mission Failed!";
    string heading_chapter_2_mission_14 = "Mission Failed!";
    string heading_chapter_2_mission_15 = "Mission Failed!";

    string heading_chapter_3_mission_1 = "Mission Failed!";
    string heading_chapter_3_mission_2 = "Mission Failed!";
    string heading_chapter_3_mission_3 = "Mission Failed!";
    string heading_chapter_3_mission_4 = "Mission Failed!";
    string heading_chapter_3_mission_5 = "Mission Failed!";
    string heading_chapter_3_mission_6 = "Mission Failed!";
    string heading_chapter_3_mission_7 = "Mission Failed!";
    string heading_chapter_3_mission_8 = "Mission Failed!";
    string heading_chapter_3_mission_9 = "Mission Failed!";
    string heading_chapter_3_mission_10 = "Mission Failed!";
    string heading_chapter_3_mission_11 = "Mission Failed!";
    string heading_chapter_3_mission_12 = "Mission Failed!";
    string heading_chapter_3_mission_13 = "Mission Failed!";
    string heading_chapter_3_mission_14 = "Mission Failed!";
    string heading_chapter_3_mission_15 = "Mission Failed!";

    #endregion



    #region Mission_Tip_Strings
    /// <summary>
    /// ShowMissionStatement writes these into _label_description. A stage's heading and tip share
    /// the chapter and mission numbers in their field names.
    /// </summary>
    string tip_chapter_1_mission_1 = "Shoot the criminals";
    string tip_chapter_1_mission_2 =  "Eliminate the De Vito Gang";
    string tip_chapter_1_mission_3 =  "Kill all criminals to control the flow of weapons";
    string tip_chapter_1_mission_4 = "Protect the civilians and shoot the robbers";
    string tip_chapter_1_mission_5 = "Exterminate the extortion ring and protect civilians";
    string tip_chapter_1_mission_6 =  "Support the patrolmen in eliminating resistance.";
    string tip_chapter_1_mission_7 =  "Eliminate the gunmen";
    string tip_chapter_1_mission_8 =  "Kill the convicted felons";
    string tip_chapter_1_mission_9 =  "Eliminate the extortion ring.";
    string tip_chapter_1_mission_10 =  "Shoot the robbers.";
    string tip_chapter_1_mission_11 = "Kill any gunmen encountered.";
    string tip_chapter_1_mission_12 = "Kill any gunmen encountered.";
    string tip_chapter_1_mission_13 =  "Kill any gunmen encountered.";
    string tip_chapter_1_mission_14 = string.Empty;
    string tip_chapter_1_mission_15 = string.Empty;


    string tip_chapter_2_mission_1 = "Put a dent in the drug trade by taking over the factory";
    string tip_chapter_2_mission_2 = "Protect the businesses";
    string tip_chapter_2_mission_3 = "Assist the police in taking out the criminals";
    string tip_chapter_2_mission_4 = "Support the police team and take out the extortion mafia";
    string tip_chapter_2_mission_5 = "Put a dent in the drug trade and eliminate the gangs";
    string tip_chapter_2_mission_6 = "Put a dent in the drug trade and eliminate the gangs";
    string tip_chapter_2_mission_7 = "Put a dent in the drug trade and eliminate the gangs";
    string tip_chapter_2_mission_8 = "Put a dent in the drug trade and eliminate the gangs";
    string tip_chapter_2_mission_9 = "Put a dent in the drug trade and eliminate the gangs";
    string tip_chapter_2_mission_10 = "Put a dent in the drug trade and eliminate the gangs";
    string tip_chapter_2_mission_11 = "Put a dent in the drug trade and eliminate the gangs";
    string tip_chapter_2_mission_12 = "Put a dent in the drug trade and eliminate the gangs";
    string tip_chapter_2_mission_13 = "Put a dent in the drug trade and eliminate the gangs";
    string tip_chapter_2_mission_14 = "Put a dent in the drug trade and eliminate the gangs";
    string tip_chapter_2_mission_15 = "Put a dent in the drug trade and eliminate the gangs";

    string tip_chapter_3_mission_1 = "Neutralise 11 gang members";
    string tip_chapter_3_mission_2 = "Neutralise 11 gang members";
    string tip_chapter_3_mission_3 = "Neutralise 11 gang members";
    string tip_chapter_3_mission_4 = "Neutralise 11 gang members";
    string tip_chapter_3_mission_5 = "Neutralise 11 gang members";
    string tip_chapter_3_mission_6 = "Neutralise 11 gang members";
    string tip_chapter_3_mission_7 = "Neutralise 11 gang members";
    string tip_chapter_3_mission_8 = "Neutralise 11 gang members";
    string tip_chapter_3_mission_9 = "Neutralise 11 gang members";
    string tip_chapter_3_mission_10 = "Neutralise 11 gang members";
    string tip_chapter_3_mission_11 = "Neutralise 11 gang members";
    string tip_chapter_3_mission_12 = "Neutralise 11 gang members";
    string tip_chapter_3_mission_13 = "Neutralise 11 gang members";
    string tip_chapter_3_mission_14 = "Neutralise 11 gang members";
    string tip_chapter_3_mission_15 = "Neutralise 11 gang members";
    #endregion



    #region Mission_Statement_Description_Strings
    string description_chapter_1_mission_1 = "A grueling chase has resulted in criminals cornered by police. Eliminate them!";
    string description_chapter_1_mission_2 = "The De Vito Gang was transporting a container full of drugs when it overturned on a bridge. The criminals are now engaged in a firefight with the police. Shoot them on sight.";
    string description_chapter_1_mission_3 = "Intel indicates the local mafia are trying to move a large cache of weapons into the city. Intercept and take control of the shipment.";
    string description_chapter_1_mission_4 = "Criminals have been reported robbing a bank. Innocent civilians are being hostage. Save them!";
    string description_chapter_1_mission_5 = "A local thug has attacked a hospital after they refused to pay extortion money. Civilians are trapped in the firefight. Protect the innocents.";
    string description_chapter_1_mission_6 = "A routine patrol led officers to rioting teenagers looting some shops. Local mafia took over the opportunity to shoot down two of our men. Bring the situation under control.";
    string description_chapter_1_mission_7 = "An agent following an unmarked Hazmat truck came under fire in the suburbs. He has requested assistance. Make sure the perpetrators are brought to justice.";
    string description_chapter_1_mission_8 = "Convicted felons on the run have been stopped at an intersection near the overpass; and have fired upon the patrolling officers. Put an end to their wrongful ways.";
    string description_chapter_1_mission_9 = "A call traced by police during an extortion incident has led them to a rundown locality. Respond with force if you encounter resistance.";
    string description_chapter_1_mission_10 = "Robbers are on the run following an attempted burglary. Engage the suspects and let them know that crime does not pay!";
    string description_chapter_1_mission_11 = "A firefight broke out in an office and there have been reports of a murder. Get to the location and take out any armed gunmen.";
    string description_chapter_1_mission_12 = "Undercover agents have identified a large shipment of drugs exiting a factory. Get on location and assist the SWAT team in getting control of the factory.";
    string description_chapter_1_mission_13 = "Local mafia are holding out in a city block after being discovered making bong pipes. Police are raiding the locality. Assist them in every way possible.";
    string description_chapter_1_mission_14 = "A bank sounded an alarm after burglars entered their premises. Police are on the scene, so help them out.";
    string description_chapter_1_mission_15 = "Gunmen are blocking the entrance to the city. Police have taken some casualties. Wipe the floor with the bad guys!";

    string description_chapter_2_mission_1 = "Our agents have followed a gang member to their drug making facility and have encountered resistance. Assist them.";
    string description_chapter_2_mission_2 = "There has been a shooting incident at a shopping complex in downtown. Looters are on the lose and eliminate all resistance";
    string description_chapter_2_mission_3 = "A police squad has been engaged by criminals in the underpass to the suburbs. A firefight has also been reported. Assist the squad in dealing with the criminals.";
    string description_chapter_2_mission_4 = "A land extortion mafia gang has fired on a police reconnaissance team. They are holding out in a rundown district in the city. Assist them in overcoming the situation.";
    string description_chapter_2_mission_5 = "Reports indicate a large shipment of drugs coming into port this evening. The mafia is heavily guarding the port. Eliminate them!";
    string description_chapter_2_mission_6 = "Reports indicate a large shipment of drugs coming into port this evening. The mafia is heavily guarding the port. Eliminate them!";
    string description_chapter_2_mission_7 = "Reports indicate a large shipment of drugs coming into port this evening. The mafia is heavily guarding the port. Eliminate them!";
    string description_chapter_2_mission_8 = "Reports indicate a large shipment of drugs coming into port this evening. The mafia is heavily guarding the port. Eliminate them!";
    string description_chapter_2_mission_9 = "Reports indicate a large shipment of drugs coming into port this evening. The mafia is heavily guarding the port. Eliminate them!";
    string description_chapter_2_mission_10 = "Reports indicate a large shipment of drugs coming into port this evening. The mafia is heavily guarding the port. Eliminate them!";
    string description_chapter_2_mission_11= "Reports indicate a large shipment of drugs coming into port this evening. The mafia is heavily guarding the port. Eliminate them!";
    string description_chapter_2_mission_12= "Reports indicate a large shipment of drugs coming into port this evening. The mafia is heavily guarding the port. Eliminate them!";
    string description_chapter_2_mission_13= "Reports indicate a large shipment of drugs coming into port this evening. The mafia is heavily guarding the port. Eliminate them!";
    string description_chapter_2_mission_14= "Reports indicate a large shipment of drugs coming into port this evening. The mafia is heavily guarding the port. Eliminate them!";
    string description_chapter_2_mission_15= "Reports indicate a large shipment of drugs coming into port this evening. The mafia is heavily guarding the port. Eliminate them!";
    string description_chapter_3_mission_1 = string.Empty;
    string description_chapter_3_mission_2 = string.Empty;
    string description_chapter_3_mission_3 = string.Empty;
    string description_chapter_3_mission_4 = string.Empty;
    string description_chapter_3_mission_5 = string.Empty;
    string description_chapter_3_mission_6 = string.Empty;
    string description_chapter_3_mission_7 = string.Empty;
    string description_chapter_3_mission_8 = string.Empty;
    string description_chapter_3_mission_9 = string.Empty;
    string description_chapter_3_mission_10 = string.Empty;
    string description_chapter_3_mission_11 = string.Empty;
    string description_chapter_3_mission_12 = string.Empty;
    string description_chapter_3_mission_13 = string.Empty;
    string description_chapter_3_mission_14 = string.Empty;
    string description_chapter_3_mission_15 = string.Empty;
    #endregion
    /// <summary>
    /// Runs before Start, so the labels already hold the stage text when the panel first renders.
    /// If it throws before the last line, the labels keep whatever text they were given in the
    /// scene.
    /// </summary>
    void Awake()
    {
        // FindGameObjectWithTag returns null when no active object has the tag, and calling
        // GetComponent on that null throws, which stops Awake before the labels are filled.
        _gamePlayController = GameObject.FindGameObjectWithTag("GamePlayController").GetComponent<GamePlayController>();
        // selectedMission acts as the chapter and selectedLevel as the stage. For example,
        // selectedMission 2 and selectedLevel 3 select the chapter 2, stage 3 fields.
        _chapterNumber = MissionController.Instance.selectedMission;
        _missionNumber = MissionController.Instance.selectedLevel;
        ShowMissionStatement(_chapterNumber, _missionNumber);
    }

    /// <summary>
    /// Two nested switches map chapter 1 to 3 and stage 1 to 15 onto the matching heading_ and tip_
    /// fields. There is no default case, so chapter 4, stage 0 or stage 16 leave both labels
    /// untouched. ToString on a string returns that same string, so each case is a direct
    /// assignment. Traced example: chapter 2, stage 3 sets the heading to "Mission Failed!" and the
    /// description to "Assist the police in taking out the criminals". The method is public, so it
    /// can be called again to redraw the labels.
    /// </summary>
    public void ShowMissionStatement(int chapter, int stage)
    {
        switch (chapter)
        {
            case 1:
                switch (stage)
                {
                    case 1:
                        _label_heading.text = heading_chapter_1_mission_1.ToString ();
                        _label_description.text = tip_chapter_1_mission_1.ToString();
                        break;
                    case 2:
                        _label_heading.text = heading_chapter_1_mission_2.ToString();
                        _label_description.text = tip_chapter_1_mission_2.ToString();
                        break;
                    case 3:
                        _label_heading.text = heading_chapter_1_mission_3.ToString();
                        _label_description.text = tip_chapter_1_mission_3.ToString();
                        break;
                    case 4:
                        _label_heading.text = heading_chapter_1_mission_4.ToString();
                        _label_description.text = tip_chapter_1_mission_4.ToString();
                        break;
                    case 5:
                        _label_heading.text = heading_chapter_1_mission_5.ToString();
                        _label_description.text = tip_chapter_1_mission_5.ToString();
                        break;
                    case 6:
                        _label_heading.text = heading_chapter_1_mission_6.ToString();
                        _label_description.text = tip_chapter_1_mission_6.ToString();
                        break;
                    case 7:
                        _label_heading.text = heading_chapter_1_mission_7.ToString();
                        _label_description.text = tip_chapter_1_mission_7.ToString();
                        break;
                    case 8:
                        _label_heading.text = heading_chapter_1_mission_8.ToString();
                        _label_description.text = tip_chapter_1_mission_8.ToString();
                        break;
                    case 9:
                        _label_heading.text = heading_chapter_1_mission_9.ToString();
                        _label_description.text = tip_chapter_1_mission_9.ToString();
                        break;
                    case 10:
                        _label_heading.text = heading_chapter_1_mission_10.ToString();
                        _label_description.text = tip_chapter_1_mission_10.ToString();
                        break;
                    case 11:
                        _label_heading.text = heading_chapter_1_mission_11.ToString();
                        _label_description.text = tip_chapter_1_mission_11.ToString();
                        break;
                    case 12:
                        _label_heading.text = heading_chapter_1_mission_12.ToString();
                        _label_description.text = tip_chapter_1_mission_12.ToString();
                        break;
                    case 13:
                        _label_heading.text = heading_chapter_1_mission_13.ToString();
                        _label_description.text = tip_chapter_1_mission_13.ToString();
                        break;
                    // The chapter 1 tips for stages 14 and 15 are string.Empty, so these two cases
                    // clear the description label.
                    case 14:
                        _label_heading.text = heading_chapter_1_mission_14.ToString();
                        _label_description.text = tip_chapter_1_mission_14.ToString();
                        break;
                    case 15:
                        _label_heading.text = heading_chapter_1_mission_15.ToString();
                        _label_description.text = tip_chapter_1_mission_15.ToString();
                        break;


                }
                break;
            case 2:
                switch (stage)
                {
                    case 1:
                        _label_heading.text = heading_chapter_2_mission_1.ToString();
                        _label_description.text = tip_chapter_2_mission_1.ToString();
                        break;
                    case 2:
                        _label_heading.text = heading_chapter_2_mission_2.ToString();
                        _label_description.text = tip_chapter_2_mission_2.ToString();
                        break;
                    case 3:
                        _label_heading.text = heading_chapter_2_mission_3.ToString();
                        _label_description.text = tip_chapter_2_mission_3.ToString();
                        break;
                    case 4:
                        _label_heading.text = heading_chapter_2_mission_4.ToString();
                        _label_description.text = tip_chapter_2_mission_4.ToString();
                        break;
                    // From chapter 2 stage 5 through stage 15 every case writes the same tip
                    // sentence. Only stages 1 to 4 differ.
                    case 5:
                        _label_heading.text = heading_chapter_2_mission_5.ToString();
                        _label_description.text = tip_chapter_2_mission_5.ToString();
                        break;
                    case 6:
                        _label_heading.text = heading_chapter_2_mission_6.ToString();
                        _label_description.text = tip_chapter_2_mission_6.ToString();
                        break;
                    case 7:
                        _label_heading.text = heading_chapter_2_mission_7.ToString();
                        _label_description.text = tip_chapter_2_mission_7.ToString();
                        break;
                    case 8:
                        _label_heading.text = heading_chapter_2_mission_8.ToString();
                        _label_description.text = tip_chapter_2_mission_8.ToString();
                        break;
                    case 9:
                        _label_heading.text = heading_chapter_2_mission_9.ToString();
                        _label_description.text = tip_chapter_2_mission_9.ToString();
                        break;
                    case 10:
                        _label_heading.text = heading_chapter_2_mission_10.ToString();
                        _label_description.text = tip_chapter_2_mission_10.ToString();
                        break;
                    case 11:
                        _label_heading.text = heading_chapter_2_mission_11.ToString();
                        _label_description.text = tip_chapter_2_mission_11.ToString();
                        break;
                    case 12:
                        _label_heading.text = heading_chapter_2_mission_12.ToString();
                        _label_description.text = tip_chapter_2_mission_12.ToString();
                        break;
                    case 13:
                        _label_heading.text = heading_chapter_2_mission_13.ToString();
                        _label_description.text = tip_chapter_2_mission_13.ToString();
                        break;
                    case 14:
                        _label_heading.text = heading_chapter_2_mission_14.ToString();
                        _label_description.text = tip_chapter_2_mission_14.ToString();
                        break;
                    case 15:
                        _label_heading.text = heading_chapter_2_mission_15.ToString();
                        _label_description.text = tip_chapter_2_mission_15.ToString();
                        break;


                }
                break;
            // Every chapter 3 field pair holds the same heading and tip, so for this chapter the
            // stage only changes which identical field is read.
            case 3:
                switch (stage)
                {
                    case 1:
                        _label_heading.text = heading_chapter_3_mission_1.ToString();
                        _label_description.text = tip_chapter_3_mission_1.ToString();
                        break;
                    case 2:
                        _label_heading.text = heading_chapter_3_mission_2.ToString();
                        _label_description.text = tip_chapter_3_mission_2.ToString();
                        break;
                    case 3:
                        _label_heading.text = heading_chapter_3_mission_3.ToString();
                        _label_description.text = tip_chapter_3_mission_3.ToString();
                        break;
                    case 4:
                        _label_heading.text = heading_chapter_3_mission_4.ToString();
                        _label_description.text = tip_chapter_3_mission_4.ToString();
                        break;
                    case 5:
                        _label_heading.text = heading_chapter_3_mission_5.ToString();
                        _label_description.text = tip_chapter_3_mission_5.ToString();
                        break;
                    case 6:
                        _label_heading.text = heading_chapter_3_mission_6.ToString();
                        _label_description.text = tip_chapter_3_mission_6.ToString();
                        break;
                    case 7:
                        _label_heading.text = heading_chapter_3_mission_7.ToString();
                        _label_description.text = tip_chapter_3_mission_7.ToString();
                        break;
                    case 8:
                        _label_heading.text = heading_chapter_3_mission_8.ToString();
                        _label_description.text = tip_chapter_3_mission_8.ToString();
                        break;
                    case 9:
                        _label_heading.text = heading_chapter_3_mission_9.ToString();
                        _label_description.text = tip_chapter_3_mission_9.ToString();
                        break;
                    case 10:
                        _label_heading.text = heading_chapter_3_mission_10.ToString();
                        _label_description.text = tip_chapter_3_mission_10.ToString();
                        break;
                    case 11:
                        _label_heading.text = heading_chapter_3_mission_11.ToString();
                        _label_description.text = tip_chapter_3_mission_11.ToString();
                        break;
                    case 12:
                        _label_heading.text = heading_chapter_3_mission_12.ToString();
                        _label_description.text = tip_chapter_3_mission_12.ToString();
                        break;
                    case 13:
                        _label_heading.text = heading_chapter_3_mission_13.ToString();
                        _label_description.text = tip_chapter_3_mission_13.ToString();
                        break;
                    case 14:
                        _label_heading.text = heading_chapter_3_mission_14.ToString();
                        _label_description.text = tip_chapter_3_mission_14.ToString();
                        break;
                    case 15:
                        _label_heading.text = heading_chapter_3_mission_15.ToString();
                        _label_description.text = tip_chapter_3_mission_15.ToString();
                        break;


                }
                break;

        }
    }

    /// <summary>
    /// Runs after Awake. It deactivates the player first, then restores time scale and hides the
    /// gameplay buttons, so the objects collected here are what BtnPressed_Resume brings back.
    /// </summary>
    void Start()
    {
        // If no active object has the Player tag, the next line throws and the rest of Start is
        // skipped, including hiding the buttons and logging.
        _player = GameObject.FindGameObjectWithTag("Player");
        _player.SetActive(false);
       ResetTimeAndHideGamePlayBtns();

        // The tag is looked up twice. If the tagged object has no GoogleAnalyticsV4 component,
        // GetComponent gives null, which overwrites any Inspector value and turns logging off.
        if (GameObject.FindGameObjectWithTag("Analytics") != null)
        {
            ref_analytics = GameObject.FindGameObjectWithTag("Analytics").GetComponent<GoogleAnalyticsV4>();
        }
        
        // Unity's bool conversion of a component is false both for null and for a destroyed
        // object, so logging is skipped in either case.
        if (ref_analytics)
        {
            ref_analytics.LogScreen("GameOver");
            // Worked example: chapter 2 with selectedLevel 5 sends the action " Failed On: Mission
            // 2 Level 5", leading space included, in category LevelStatus with event value 2.
            ref_analytics.LogEvent(new EventHitBuilder()
                .SetEventCategory("LevelStatus")
                .SetEventAction(" Failed On: Mission "+_chapterNumber+" Level "+ MissionController.Instance.selectedLevel)
                .SetEventValue(_chapterNumber));
        }
    }
   
    /// <summary>
    /// Leaves for the MainMenu scene. StartCoroutine runs the coroutine up to its first yield
    /// before returning, so the loading screen is already active when the interstitial is
    /// requested. The scene itself loads about three seconds later.
    /// </summary>
    public void BtnPressed_Quit()
    {
        // GameObject.Find returns null if no active object has this name, and SendMessage on that
        // null throws before any loading starts. DontRequireReceiver only covers a missing method,
        // not a missing object.
        GameObject.Find("SoundManagerGamePlay").SendMessage("playBtnClickSound", SendMessageOptions.DontRequireReceiver);
        {
            ResetTimeAndHideGamePlayBtns();

            // Type 1 loads MainMenu by name once the wait is over.
            StartCoroutine(LoadAfterLoadingScreen(1));

            // Find runs twice, so the object must still exist on the second call. This send has no
            // DontRequireReceiver, so Unity logs an error if nothing on that object has
            // ShowInterstitial.
            if (GameObject.Find("GoogleMobileAdsObj") != null)
            {
                GameObject.Find("GoogleMobileAdsObj").SendMessage("ShowInterstitial");
            }
        }


     
    }

    /// <summary>
    /// Reloads the scene that is open now without changing MissionController's selection, so the
    /// same chapter and stage start again. It requests ShowUnityAd rather than the interstitial
    /// that Quit asks for.
    /// </summary>
    public void BtnPressed_Retry()
    {
        GameObject.Find("SoundManagerGamePlay").SendMessage("playBtnClickSound", SendMessageOptions.DontRequireReceiver);
        {
            ResetTimeAndHideGamePlayBtns(); 

            // Type 2 reloads Application.loadedLevel after the three-second loading screen.
            StartCoroutine(LoadAfterLoadingScreen(2));

            if (GameObject.Find("GoogleMobileAdsObj") != null)
            {
                // The same find-twice and receiver rules as in BtnPressed_Quit apply here.
                GameObject.Find("GoogleMobileAdsObj").SendMessage("ShowUnityAd");
            }
        }

     
    }

    /// <summary>
    /// Resumes current level from where it was quitted.
    /// </summary>
    public void BtnPressed_Resume()
    {
        // Unlike the other three buttons, this one loads nothing and keeps the current scene
        // running.
        GameObject.Find("SoundManagerGamePlay").SendMessage("playBtnClickSound", SendMessageOptions.DontRequireReceiver);
        // This path skips ResetTimeAndHideGamePlayBtns, so normal speed is restored here directly.
        Time.timeScale = 1.0f;
        // Reverses what Start did: the Player object found then and every button recorded in
        // _hiddenGamePlayBtns are activated again.
        _player.SetActive(true);
        foreach (GameObject a in _hiddenGamePlayBtns)
        {
            a.SetActive(true);
        }
        // Removal is deferred by 0.1 s, so the ad request below still runs in this call. The panel
        // object then goes away with this component.
        Destroy(this.gameObject, 0.1f);

        // Sent after gameplay is already running again at time scale 1.
        if (GameObject.Find("GoogleMobileAdsObj") != null)
        {
            GameObject.Find("GoogleMobileAdsObj").SendMessage("ShowUnityAd");
        }

        
    }

    /// <summary>
    /// Same steps as Retry, after moving the stage on by one.
    /// </summary>
    public void BtnPressed_NextStage()
    {
        GameObject.Find("SoundManagerGamePlay").SendMessage("playBtnClickSound", SendMessageOptions.DontRequireReceiver);
        {
            // The increment happens before the reload, so anything reading selectedLevel after the
            // reload sees the next stage: 4 becomes 5. No upper bound is applied here, so 15
            // becomes 16, a stage that ShowMissionStatement has no case for.
            MissionController.Instance.selectedLevel++;
            ResetTimeAndHideGamePlayBtns();
            // Type 3 loads the same scene as type 2. Only the increment above makes it a different
            // stage.
            StartCoroutine(LoadAfterLoadingScreen(3));

            if (GameObject.Find("GoogleMobileAdsObj") != null)
            {
                // Same request and receiver rules as in BtnPressed_Retry.
                GameObject.Find("GoogleMobileAdsObj").SendMessage("ShowUnityAd");
            }
        }

       
    }

   

    /// <summary>
    /// Resets time scale to 1 and hides every active object tagged "GamePlayBtns", keeping them
    /// for BtnPressed_Resume. Start and each loading button call it.
    /// Later calls find nothing, because FindGameObjectsWithTag returns active objects only.
    /// </summary>
    void ResetTimeAndHideGamePlayBtns()
    {
        // WaitForSeconds in LoadAfterLoadingScreen counts scaled time. With a time scale of 0 left
        // over from gameplay, the scene load would never happen.
        Time.timeScale = 1.0f;

        GameObject[] gamePlayBtns = GameObject.FindGameObjectsWithTag("GamePlayBtns");

        foreach(GameObject a in gamePlayBtns)
        {
            a.SetActive(false);
            // Each button is hidden and recorded in the same step, so every entry in the list is
            // one this component deactivated itself.
            _hiddenGamePlayBtns.Add(a);
        }
    }

    /// <summary>
    /// typ selects the target. 1 loads MainMenu, while 2 and 3 both reload the current scene. Any
    /// other value shows the loading screen, waits, and loads nothing.
    /// </summary>
    IEnumerator LoadAfterLoadingScreen(int typ)
    {
        // Activated before waiting, so it covers the screen for the whole delay and the load.
        loadingScreen.SetActive(true);
        // Three seconds of scaled time, which is three real seconds at time scale 1. Unity stops
        // the coroutine if this object is destroyed or deactivated during the wait, and then no
        // scene loads.
        yield return new WaitForSeconds(3f);
        if (typ == 1)
        {
            // Loads by scene name, so a scene called MainMenu must be in the build settings.
            Application.LoadLevel("MainMenu");
        }
        if (typ == 2)
        {
            // Application.loadedLevel is the build index of the open scene, so this restarts it
            // from scratch.
            Application.LoadLevel(Application.loadedLevel);
        }

        // Checked separately, but typ holds a single value, so at most one branch loads a scene.
        if(typ == 3)
        {
            Application.LoadLevel(Application.loadedLevel);
        }

        

    }
}
