/*
 * Asks the player for a one-to-five star rating, then sends five-star ratings to the store page
 * and lower ones to the error-report window. The stars set a single rating field that starts at 5,
 * and the Rate button reports it through the optional callback before choosing the branch.
 */
using UnityEngine;

namespace game
{
    public class RateGameUI : UIWindow<RateGameUI>
    {
        public new static readonly string[] PREFABS =
        {
            "rate_window",
        };

        public delegate void RatePressedDelegate(int rating);

        int rating = 0;
        RatePressedDelegate rate_pressed = null;

        void Start()
        {
            UI.MarkAsFloater(this);
            UI.MarkExclusive(this);

            // The window has two panels. It opens on the rating panel, and ThankPlayer switches to
            // the thank-you panel.
            GetChild("rate").SetActive(true);
            GetChild("thank").SetActive(false);

            GetChild("txt_title").SetText(L.T("Rate game"));
            MakeButton("close_btn", CloseSelf);

            GetChild("rate/txt_description").SetText(L.T("Enjoing Guild of Heroes?"));
            GetChild("rate/txt_rating").SetText(L.T("A Five star rating from you will help us!"));

            MakeButton("rate/star_1", (go) => { SetRating(1); });
            MakeButton("rate/star_2", (go) => { SetRating(2); });
            MakeButton("rate/star_3", (go) => { SetRating(3); });
            MakeButton("rate/star_4", (go) => { SetRating(4); });
            MakeButton("rate/star_5", (go) => { SetRating(5); });

            MakeButton("rate/rate_btn", RateGame);
            GetChild("rate/rate_btn/txt_rate").SetText(L.T("Rate"));
            MakeButton("rate/later_btn", CloseSelf);
            GetChild("rate/later_btn/txt_later").SetText(L.T("Later"));

            rating = 5;
            UpdateRatingControl();
        }

        /// <summary>
        /// Registers the callback called from RateGame. It must be set before the Rate button is
        /// pressed, and a later call replaces the earlier one.
        /// </summary>
        public void OnRatePressed(RatePressedDelegate func)
        {
            rate_pressed = func;
        }

        void SetRating(int new_rating)
        {
            rating = new_rating;
            UpdateRatingControl();
        }

        void UpdateRatingControl()
        {
            // Fills stars 1..rating: with rating 3, stars 1–3 use star_enabled and stars 4–5 use
            // star_disabled.
            for (int i = 0; i < 5; ++i)
            {
                UISprite sprite = GetChild("rate/star_" + (i + 1)).GetComponent<UISprite>();
                sprite.spriteName = i < rating ? "star_enabled" : "star_disabled";
            }
        }

        void RateGame(GameObject go)
        {
            if (rate_pressed != null)
            {
                rate_pressed(rating);
            }

            // Only five stars open the store and keep the window open on the thank-you panel;
            // lower ratings close it and open ReportErrorUI instead.
            if (rating == 5)
            {
                Application.OpenURL(Settings.STORE_URL);

                // thank player for voting on the store
                ThankPlayer();
            }
            else
            {
                CloseSelf(null);

                UI.Open<ReportErrorUI>();
            }
        }

        void ThankPlayer()
        {
            GetChild("rate").SetActive(false);
            GetChild("thank").SetActive(true);

            GetChild("txt_title").SetText(L.T("Thank you"));

            GetChild("thank/txt_thanks").SetText(L.T("Thank you for your vote!"));
            GetChild("thank/txt_report").SetText(L.T("If you encounter any errors, please report them by clicking \"Report Error\" button in the Settings menu"));

            // The OK button is wired only when the thank-you panel is shown.
            MakeButton("thank/ok_btn", CloseSelf);
            GetChild("thank/ok_btn/txt_ok").SetText(L.T("Ok"));
        }
    }
}
