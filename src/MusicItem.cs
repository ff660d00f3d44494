/*
 * Drives one song entry in a music list: it shows either a Select button or Unlock and Purchase
 * buttons from the song's saved unlock flag, spends stars to unlock, falls back to a store
 * purchase when stars are short, and saves the chosen song. UpdateInfo runs every frame, so the
 * buttons follow PlayerPrefs changes made elsewhere.
 */
using UnityEngine;
using UnityEngine.UI;
public class MusicItem : MonoBehaviour
{
    public int musicID = 0;
    public Button SelectButton;
    public Button UnlockButton;
    public Button PurchaseButton;
    public int StarsToUnlock = 30;
    private void Awake()
    {
    }
    public void UpdateInfo()
    {
        // A flag of 1 under the key ending in musicID means unlocked; a missing key reads as 0,
        // locked.
        if (PlayerPrefs.GetInt("Unlockedinfinitysong" + musicID, 0) == 1)
        {
            SelectButton.gameObject.SetActive(true);
            UnlockButton.gameObject.SetActive(false);
            PurchaseButton.gameObject.SetActive(false);
            // With no saved selection, song 0 shows as Selected.
            if (PlayerPrefs.GetInt("Selectedsong", 0) == musicID)
            {
                SelectButton.transform.GetChild(0).GetComponent<Text>().text = "Selected";
            }
            else
            {
                SelectButton.transform.GetChild(0).GetComponent<Text>().text = "Choose";
            }
        }
        else
        {
            SelectButton.gameObject.SetActive(false);
            UnlockButton.gameObject.SetActive(true);
            PurchaseButton.gameObject.SetActive(true);
            UnlockButton.transform.GetChild(0).GetComponent<Text>().text = StarsToUnlock.ToString();
        }
    }
    // Start is called before the first frame update
    void Start()
    {
    }

    private void OnEnable()
    {
    }

    // Update is called once per frame
    void Update()
    {
        UpdateInfo();
    }

    public void OnClickPreview()
    {
        BackgroundMusic.instance.PreviewMusic(musicID);
    }

    public void OnClickUnlock()
    {
        // With 45 stars and a cost of 30, unlocking leaves 15; with 20 stars it opens the purchase
        // instead.
        if (GameInfo.Stars >= StarsToUnlock)
        {
            GameInfo.Stars -= StarsToUnlock;
            PlayerPrefs.SetInt("Unlockedinfinitysong" + musicID, 1);
            UpdateInfo();
        }
        else
        {
            OnClickPurchase();
        }
    }

    public void OnClickChoose()
    {
        // Choosing the song already selected does nothing.
        if (BackgroundMusic.instance.SelectedMusicID == musicID)
            return;
        PlayerPrefs.SetInt("Selectedsong", musicID);
        UpdateInfo();
        BackgroundMusic.instance.SelectMusic(musicID);
    }

    public void OnClickPurchase()
    {
        HunityMaster.Instance.BuyHunityProduct("infinitysong" + musicID, null);
    }
}
