namespace game
{
    public static class PriceExtensions
    {
        /// <summary>
        /// A store price in roubles comes with the sign U+20BD; it is shown as "руб.".
        /// </summary>
        public static string FixRubleSign(this string price)
        {
            return price.Replace("\u20BD", "руб.");
        }

        /// <summary>
        /// How many times more diamonds a pack gives than its title names (an offer pack: "100
        /// diamonds" that gives 150 is 1.5); 1 when the title names no number or the pack gives
        /// no more.
        /// </summary>
        public static float GetMultiplier(this ConfBillingItem bi)
        {
            string title = bi.title;
            int space = title.IndexOf(' ');
            if (space < 0)
                space = title.IndexOf('\u00A0');
            if (space < 0)
                return 1f;
            float named;
            if (!float.TryParse(title.Substring(0, space).Replace("'", string.Empty).Replace("\"", string.Empty), out named) || named <= 0)
                return 1f;
            uint gems = 0;
            for (int i = 0; i < bi.reward.Count; ++i)
            {
                if (bi.reward[i].proto_id == (uint)EnumStock.GEMS_PAID)
                    gems += bi.reward[i].amount;
            }
            return gems > named ? gems / named : 1f;
        }
    }
}
