/*
 * Start runs UpdateCounters once a second to fill four countdown labels. While time is left, each
 * label shows its part as two digits, and the day count has no cap. Otherwise the repeat is
 * cancelled and every label reads 00.
 */
using UnityEngine;

public class eEventTimer : MonoBehaviour {
    public UILabel daysLbl;
    public UILabel hoursLbl;
    public UILabel minsLbl;
    public UILabel secsLbl;

    private void Start() {
        InvokeRepeating("UpdateCounters", 0f, 1f);
    }

    private void UpdateCounters() {
        System.TimeSpan timeLeft = new System.TimeSpan();

        bool isTimeOver = false;

        if (!isTimeOver && timeLeft.TotalSeconds > 0) {
            // For example, 1 day, 3 h, 5 min and 9 s shows as 01, 03, 05 and 09.
            daysLbl.text = string.Format("{0,2:D2}", (int)timeLeft.TotalDays);
            hoursLbl.text = string.Format("{0,2:D2}", timeLeft.Hours);
            minsLbl.text = string.Format("{0,2:D2}", timeLeft.Minutes);
            secsLbl.text = string.Format("{0,2:D2}", timeLeft.Seconds);

        } else {
            CancelInvoke("UpdateCounters");
            daysLbl.text = "00";
            hoursLbl.text = "00";
            minsLbl.text = "00";
            secsLbl.text = "00";
        }

    }
}
