/*
 * Works out the mission-complete reward when the panel starts, adds it to the stored coin total at
 * once, then reveals the reward rows one after another through chained Invoke calls that end by
 * showing the Next and Restart buttons. The level reward is taken from LevelRewards by stored
 * level number, the kill reward from the enemy counter's starting count, and the headshot reward
 * from Gun's static headshot count.
 */
using UnityEngine;
using UnityEngine.UI;

public class CompleteMissionAnimatedScore : MonoBehaviour
{
    // Start is called before the first frame update
    public static CompleteMissionAnimatedScore instance;
    public Text MissionRewardText;
    public Text EnemiesKilledReward;
    public Text HeadshotText;
    public Text TotalText;
    public int Reward1;
    public int Reward2;
    public int Reward3;
    public int TotalReward;

    public int[] LevelRewards;
    public EnemyCounter CounterScr;

    public GameObject MissionCompleteText;

    public GameObject double_reward_text1;
    public GameObject double_reward_text2;
    public GameObject double_you_coin_btn;
    public GameObject AccomplishedText;

    public Button NextButton;
    public Button RestartButton;

    public GameObject Glow;

	public int doubled_reward_counter;

	void Start()
    {
        instance = this;
       Reward1 = LevelRewards[PlayerPrefs.GetInt("level_num")];
        // Example: a level reward of 500, 3 starting enemies and 2 headshots give 500 + 300 + 400
        // = 1200.
        Reward2 = 100 * CounterScr.StartingEnemies;
        Reward3 = 200 * Gun.HeadshotCounter;
        TotalReward = Reward1 + Reward2 + Reward3;

        MissionRewardText.text = Reward1.ToString();
        EnemiesKilledReward.text = Reward2.ToString();
        HeadshotText.text = Reward3.ToString();
        TotalText.text = TotalReward.ToString();

        // Coins are credited here at start, not when the reveal finishes.
        PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + TotalReward);

		// The doubled figure only fills the two texts; nothing shown here adds it to the coins.
		doubled_reward_counter = TotalReward * 2;

		double_reward_text1.GetComponent<Text>().text = doubled_reward_counter.ToString();
		double_reward_text2.GetComponent<Text>().text = doubled_reward_counter.ToString();

		MissionRewardText.gameObject.transform.parent.gameObject.SetActive(true);
        // Reveal delays are 0.75 s, then 0.5, 0.5, 0.5 and 0.25 s, so the buttons appear 2.5 s
        // after Start.
        Invoke("Animation1", 0.75f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void Animation1()
    {
        EnemiesKilledReward.gameObject.transform.parent.gameObject.SetActive(true);

        Invoke("Animation2", 0.5f);
    }
    void Animation2()
    {
        HeadshotText.gameObject.transform.parent.gameObject.SetActive(true);

        Invoke("Animation3", 0.5f);
    }
    void Animation3()
    {
        TotalText.gameObject.transform.parent.gameObject.SetActive(true);

        Invoke("Animation4", 0.5f);
    }
    void Animation4()
    {
        double_you_coin_btn.SetActive(true);

        Invoke("Animation5", 0.25f);
    }

    void Animation5()
    {
        Glow.SetActive(true);
        NextButton.interactable = true;
        NextButton.gameObject.SetActive(true);
        RestartButton.interactable = true;
        RestartButton.gameObject.SetActive(true);
    }


    
}
