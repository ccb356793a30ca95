
/*
 * Joins a VK community and reports the result. When the user was not logged in to VK at the time
 * of the join, any result other than an error also calls on_login with SUCCESS.
 */
namespace game
{
    class VkGroupJoinHandler
    {
        private bool call_on_login_after_join;
        private SocNet.SocNetCallback on_login;

        public VkGroupJoinHandler(SocNet.SocNetCallback on_login)
        {
            this.on_login = on_login;
        }

        private void OnVkJoin(SocNetResult res)
        {
            if (res == SocNetResult.SUCCESS)
                UI.ShowError(L.T("Success"), L.T("You have joined a community"));
            else if (res == SocNetResult.ERROR)
                UI.ShowError(L.T("Error"), L.T("Failed to join community"));

            // Results other than SUCCESS and ERROR show no message but still count as non-errors
            // here; the flag is cleared after every result.
            if (on_login != null && call_on_login_after_join && res != SocNetResult.ERROR)
                on_login(SocNetResult.SUCCESS);

            call_on_login_after_join = false;
        }

        public void JoinCommunity(string community_url, string community_id, string community_title)
        {
            // Instruct to call on_login after successfully join group if not logged in for now
            call_on_login_after_join = !G.self.socnet.IsVkLoggedIn();

            G.self.socnet.VkJoinGroup(OnVkJoin, community_url, community_id, community_title);
        }
    }
}
