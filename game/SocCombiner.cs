/*
 * Combines the FB and VK backends of a SocNet into one request that visits the networks one at a
 * time in priority order, collecting the users each returns. Run resets the shared per-run state,
 * re-sorts the networks and calls the first; each reply comes back through OnStepDone, which
 * counts errors, appends users, advances the index and, depending on the run mode, calls the next
 * network or ends in Complete. Complete reports SUCCESS with the gathered users if any network
 * succeeded, otherwise ERROR. A request code bumped on every run makes replies from an earlier run
 * get ignored.
 */
using System.Collections.Generic;

namespace game
{
    public class SocCombiner
    {
        /// <summary>
        /// Holds a network tag, its sort priority and delegates bound to that network's SocNet
        /// methods.
        /// </summary>
        private class NetInfo
        {
            public EnumSocialNetwork tag;
            /// <summary>
            /// Higher values sort earlier (see CmpByPriority).
            /// </summary>
            public int priority;
            public GetUsersFunc get_me;
            public GetUsersFunc get_friends;
            public System.Func<bool> is_logged_in;

            public NetInfo(EnumSocialNetwork tag, int priority,
                           GetUsersFunc get_me_func,
                           GetUsersFunc get_friends_func,
                           System.Func<bool> is_logged_in_func
                      )
            {
                this.tag = tag;
                this.priority = priority;
                this.get_me = get_me_func;
                this.get_friends = get_friends_func;
                this.is_logged_in = is_logged_in_func;
            }
        }

        /// <summary>
        /// RUN_ALL visits every network, RUN_UNTIL_SUCCESS stops after the first success,
        /// RUN_UNTIL_FAILURE stops after the first failure; any other value stops after the first
        /// network.
        /// </summary>
        public static readonly int RUN_ALL = 1;
        public static readonly int RUN_UNTIL_SUCCESS = 2;
        public static readonly int RUN_UNTIL_FAILURE = 3;

        /// <summary>
        /// Complete resets current_api_call to 0, which matches neither constant, so CallCurrentNet
        /// then completes at once.
        /// </summary>
        private static readonly int API_CALL_GET_ME = 1;
        private static readonly int API_CALL_GET_FRIENDS = 2;

        private delegate void GetUsersFunc(SocNet.SocNetFriendsCallback on_users, int request_code);
        private List<NetInfo> networks;
        private int current_net_idx = 0;
        private int current_api_call = 0;
        private int current_run_mode;
        /// <summary>
        /// Passed with every backend call and compared in OnStepDone to drop replies that belong to
        /// an older run.
        /// </summary>
        private int current_request_code = 1;
        private SocNet.SocNetFriendsCallback pending_cb = null;
        private List<SocNetFriend> accum_users = new List<SocNetFriend>();
        /// <summary>
        /// Decides between SUCCESS and ERROR in Complete, even if other networks failed.
        /// </summary>
        private bool succeeded_once = false;

        public SocCombiner(SocNet socnet)
        {
            // FB starts at 2 and VK at 1, but Prioritize rewrites VK relative to FB before every
            // use.
            networks = new List<NetInfo>
            {
                new NetInfo(
                    EnumSocialNetwork.FB,
                    2,
                    socnet.GetMe,
                    socnet.GetFriends,
                    socnet.IsFBLoggedIn
                ),
                new NetInfo(
                    EnumSocialNetwork.VK,
                    1,
                    socnet.VkGetMe,
                    socnet.VkGetFriends,
                    socnet.IsVkLoggedIn
                ),
            };
        }

        /// <summary>
        /// Number of failed networks in the latest run; Run resets it to 0.
        /// </summary>
        public int errors { get; private set; }

        public void SetPriority(EnumSocialNetwork tag, int priority)
        {
            // The tag must be in the list, since GetByTag returns null for an unknown tag.
            GetByTag(tag).priority = priority;
        }

        public int GetPriority(EnumSocialNetwork tag)
        {
            return GetByTag(tag).priority;
        }

        private NetInfo GetByTag(EnumSocialNetwork tag)
        {
            for (int i = 0; i < networks.Count; i++) {
                if (networks[i].tag == tag) {
                    return networks[i];
                }
            }
            return null;
        }

        private int CmpByPriority(NetInfo n1, NetInfo n2)
        {
            // Sorts descending: for priorities 2 and 3 it returns 1, so the priority-3 network
            // comes first.
            return n2.priority - n1.priority;
        }

        // Устанавливает приоритеты сетей в соответствии с текущим языком
        private void Prioritize()
        {
            // With FB at 2, Russian gives VK 3 (VK first), any other language gives VK 1 (FB
            // first); FB's own value is changed only by SetPriority.
            int priority = GetPriority(EnumSocialNetwork.FB);
            if (L.language == EnumLanguage.ru) {
                SetPriority(EnumSocialNetwork.VK, priority + 1);
            }
            else {
                SetPriority(EnumSocialNetwork.VK, priority - 1);
            }
            // VK always ends one away from FB, so the sort has no ties to order.
            networks.Sort(CmpByPriority);
        }

        public EnumSocialNetwork GetMainNetwork()
        {
            Prioritize();
            // Returns the first logged-in network in priority order, or the top-priority one if
            // none is logged in.
            for (int i = 0; i < networks.Count; i++) {
                if (networks[i].is_logged_in()) {
                    return networks[i].tag;
                }
            }
            return networks[0].tag;
        }

        public EnumSocialNetwork GetTopPriorityNetwork()
        {
            Prioritize();
            return networks[0].tag;
        }

        public bool IsLoggedTo(EnumSocialNetwork tag)
        {
            return GetByTag(tag).is_logged_in();
        }

        private void CallCurrentNet()
        {
            var net = networks[current_net_idx];

            // A logged-out network counts as a failed step and is reported synchronously, so
            // OnStepDone may call straight back into CallCurrentNet for the next network.
            if (!net.is_logged_in()) {
                OnStepDone(SocNetResult.ERROR, null, current_request_code);
                return;
            }

            if (current_api_call == API_CALL_GET_ME) {
                net.get_me(OnStepDone, current_request_code);
            }
            else if (current_api_call == API_CALL_GET_FRIENDS) {
                net.get_friends(OnStepDone, current_request_code);
            }
            else {
                Complete();
            }
        }

        private void Complete()
        {
            current_api_call = 0;
            if (pending_cb == null) {
                return;
            }
            if (succeeded_once) {
                // The callback gets the combiner's own list, which the next Run clears.
                pending_cb(SocNetResult.SUCCESS, accum_users, current_request_code);
            }
            else {
                pending_cb(SocNetResult.ERROR, null, current_request_code);
            }
        }

        private void OnStepDone(SocNetResult res, List<SocNetFriend> friends, int request_code)
        {
            // Если колбэк был вызван после того, как был сделан новый запрос, то игнорируем его
            if (request_code != current_request_code) {
                return;
            }

            bool succeeded = res == SocNetResult.SUCCESS;
            if (!succeeded) {
                errors += 1;
            }
            else {
                succeeded_once = true;
                // Users from each successful network are appended in visit order.
                accum_users.AddRange(friends);
            }

            current_net_idx += 1;
            // Once the last network has replied the run ends whatever the mode.
            if (current_net_idx >= networks.Count) {
                Complete();
                return;
            }

            // Example: in RUN_UNTIL_SUCCESS, a failure on the first network moves on to the
            // second, while a success completes with only its users.
            if (current_run_mode == RUN_ALL ||
                (current_run_mode == RUN_UNTIL_FAILURE && succeeded == true) ||
                (current_run_mode == RUN_UNTIL_SUCCESS && succeeded == false)
            ) {
                CallCurrentNet();
            }
            else {
                Complete();
            }
        }

        // `api_call` must be one of `API_CALL_` contants
        private void Run(int run_mode, int api_call, SocNet.SocNetFriendsCallback cb)
        {
            accum_users.Clear();
            succeeded_once = false;
            errors = 0;
            current_net_idx = 0;
            // Bumped before any call goes out so that late replies from the previous run fail the
            // check in OnStepDone.
            current_request_code += 1;
            // Sorting here makes index 0 the top-priority network for this run.
            Prioritize();
            current_api_call = api_call;
            current_run_mode = run_mode;
            pending_cb = cb;
            CallCurrentNet();
        }

        public void GetMe(int run_mode, SocNet.SocNetFriendsCallback cb)
        {
            Run(run_mode, API_CALL_GET_ME, cb);
        }

        public void GetFriends(int run_mode, SocNet.SocNetFriendsCallback cb)
        {
            Run(run_mode, API_CALL_GET_FRIENDS, cb);
        }
    }
}
