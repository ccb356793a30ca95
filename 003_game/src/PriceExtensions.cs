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
    }
}
