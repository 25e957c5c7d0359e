namespace ProjectInfoManager
{
    /// <summary>
    /// The purchase page, made from ReleaseInfo.
    /// </summary>
    public static class BuyInfo
    {
        /// <summary>
        /// isRegnow asks for the page that buys at once.
        /// </summary>
        public static string getBuyNowUrl(bool isRegnow)
        {
            return ReleaseInfo.ProductPage + (isRegnow ? "buynow.html" : "buy.html")
                + "?pid=" + ReleaseInfo.ProductID + "&vid=" + ReleaseInfo.VendorID
                + "&ver=" + ReleaseInfo.Version + "&type=" + ReleaseInfo.VersionType
                + "&agent=" + ReleaseInfo.AgentNo + "#from=" + ReleaseInfo.LinkID;
        }
    }
}
