/*
 * Wraps Facebook, VK and platform game services behind one object that reports outcomes through
 * SocNetResult callbacks. The game services are GameCircle on Amazon and UM_GameServiceManager
 * elsewhere. Init must run first: it starts Facebook asynchronously, attaches the GameCircle
 * component on Amazon and binds the VK API instance that every Vk method later uses. Asynchronous
 * work parks its callback in one of two places: a pending field that the matching event handler
 * consumes, or an object array of request code, callback and extra string that travels with each
 * VK API call and is unpacked in the response handler. Friend lookups fill a shared id-to-picture
 * cache that GetPictureUrl reads first.
 */
using UnityEngine;
using System;
using System.Collections ;
using System.Collections.Generic;
using com.playGenesis.VkUnityPlugin ;

namespace game
{
    public class SocNet
    {
        /// <summary>
        /// Set only inside the Facebook init callback, so it stays false until FB.Init completes
        /// asynchronously; IsSocServiceReady depends on it.
        /// </summary>
        public bool fb_inited = false ;

        /// <summary>
        /// Result-only callback used for logins, logouts and group joins.
        /// </summary>
        public delegate void SocNetCallback( SocNetResult result ) ;
        public delegate void SocNetSingleInviteCallback( SocNetResult result , string user_id ) ;
        public delegate void SocNetMultipleInviteCallback( SocNetResult result , List< string> user_ids ) ;
        /// <summary>
        /// request_code is whatever the caller passed to the request and is echoed back unchanged,
        /// so a caller with several lookups in flight can tell the answers apart.
        /// </summary>
        public delegate void SocNetFriendsCallback( SocNetResult result ,
                                                    List< SocNetFriend> friends ,
                                                    int request_code ) ;
        /// <summary>
        /// friends_total is the full count reported by the server and can exceed the number of
        /// friends in the current page; failures report it as 0.
        /// </summary>
        public delegate void SocNetPagedFriendsCallback( SocNetResult result ,
                                                         List< SocNetFriend> friends ,
                                                         int friends_total ,
                                                         int request_code ) ;
        /// <summary>
        /// Global listener fired after every Facebook login attempt, after the per-call callback
        /// given to FbLogin.
        /// </summary>
        public SocNetCallback ON_LOGIN ;
        public SocNetCallback ON_LOGOUT ;

        /// <summary>
        /// Player id of the connected game service; empty means not signed in. On Amazon
        /// IsGameServiceConnected requires it to be non-empty, and onPlayerDisconnected clears it.
        /// </summary>
        public string game_service_id = string.Empty ;
        /// <summary>
        /// Counts connection failures on the non-Amazon path; reset to zero on a successful connect
        /// and compared against a per-platform threshold in onFailedToConnect.
        /// </summary>
        private uint connection_failures = 0 ;
        /// <summary>
        /// Callback from GameServiceConnect on the non-Amazon path; it is never cleared, and each
        /// GameServiceConnect call replaces it.
        /// </summary>
        private System.Action pending_cb = null ;
        /// <summary>
        /// Callback from GameServiceDisconnect, run after onPlayerDisconnected has cleared the
        /// player id.
        /// </summary>
        private System.Action pending_disconnect_cb = null ;

        // Amazon twiddles.
        [NonSerialized] private System.Action pending_amazon_cb = null ;
        /// <summary>
        /// True from GameServiceConnect until a success or failure handler clears it; on Amazon it
        /// stays true through the automatic sign-in retry.
        /// </summary>
        [NonSerialized] private bool game_service_is_connecting = false ;
        /// <summary>
        /// Allows one sign-in page retry per GameCircle ready event: RetryAmazonGetPlayer clears it
        /// so that a second authentication error ends the attempt, and OnGameCircleReady sets it
        /// again.
        /// </summary>
        private bool amazon_can_retry_sign_in = true ;

        /// <summary>
        /// Static, so a single no-op hide-unity delegate is created and reused by every Init call
        /// on any instance.
        /// </summary>
        private static Facebook.HideUnityDelegate noop_hide_unity = null ;

        /// <summary>
        /// Maps social id to picture URL. json2person and vkjson2person fill it whenever friend or
        /// self data is parsed, and GetPictureUrl reads it first; a later entry for the same id
        /// overwrites the earlier one.
        /// </summary>
        private Dictionary< string , string> id2pic = new Dictionary< string , string>() ;

        /// <summary>
        /// cb runs when Facebook init completes, not when Init returns; GameCircle setup and VK
        /// binding happen synchronously before that.
        /// </summary>
        public void Init( System.Action cb = null )
        {
            // Runs on Facebook init completion: marks Facebook ready, records a session through
            // FBStats, then calls the optional callback.
            Facebook.InitDelegate init_done = delegate {
                fb_inited = true ;
                FBStats.TrackSession() ;

                if ( cb != null )
                {
                    cb() ;
                }
            } ;

            if ( noop_hide_unity == null )
            {
                noop_hide_unity = delegate( bool ok ) {} ;
            }

            FB.Init( init_done , noop_hide_unity ) ;

            // Only Amazon builds get the GameCircle manager component on G.self's game object.
            if ( Platform.IsAmazon() )
            {
                G.self.gameObject.AddComponentOnce< GameCircleManager>() ;
            }

            // Binds vk_api; from here on IsVkLoggedIn and the Vk request methods can be used.
            VkInit() ;
        }

        /// <summary>
        /// Both services must be up. vk_api is set synchronously by Init, but fb_inited becomes
        /// true later, so this can be false for a while after Init returns.
        /// </summary>
        public bool IsSocServiceReady()
        {
            return fb_inited && vk_api != null;
        }

        /// <summary>
        /// On Amazon a ready service is not enough: OnAmazonPlayerRequestComplete must also have
        /// stored the player id. Elsewhere the UM manager's connection state alone decides.
        /// </summary>
        public bool IsGameServiceConnected()
        {
            if ( Platform.IsAmazon() )
            {
                return AGSClient.IsServiceReady() && ! string.IsNullOrEmpty( game_service_id ) ;
            }
            else
            {
                return ( UM_GameServiceManager.instance.ConnectionSate == UM_ConnectionState.CONNECTED ) ;
            }
        }

        public bool IsGameServiceConnecting()
        {
            return game_service_is_connecting ;
        }

        /// <summary>
        /// Starts a connection and parks cb. On Amazon cb runs on success and on any failure.
        /// Elsewhere it runs on success and, after enough failures, from onFailedToConnect.
        /// </summary>
        public void GameServiceConnect( System.Action cb = null )
        {
            game_service_is_connecting = true ;
            if ( Platform.IsAmazon() )
            {
                pending_amazon_cb = cb ;
                // Each GameCircle handler removes itself when it fires, so the events are
                // subscribed again on every connect.
                AGSClient.ServiceReadyEvent += OnGameCircleReady ;
                AGSClient.ServiceNotReadyEvent += OnGameCircleNotReady ;
                AGSClient.Init( logging: false , apiKeyCheckEnabled: true , crashReportEnabled: false ) ;
            }
            else
            {
                UM_GameServiceManager.OnPlayerConnected += this.onPlayerConnected ;
                // During a connect, a disconnect event counts as a failed attempt.
                // onPlayerConnected removes both handlers, while onFailedToConnect removes only
                // itself.
                UM_GameServiceManager.OnPlayerDisconnected += this.onFailedToConnect ;
                pending_cb = cb ;
                UM_GameServiceManager.instance.Connect() ;
            }
        }

        /// <summary>
        /// Subscribes a one-shot handler that clears game_service_id and then runs cb; this path
        /// goes through the UM manager even on Amazon.
        /// </summary>
        public void GameServiceDisconnect( System.Action cb = null )
        {
            UM_GameServiceManager.OnPlayerDisconnected += this.onPlayerDisconnected ;
            pending_disconnect_cb = cb ;
            UM_GameServiceManager.instance.Disconnect();
        }

        // generic achievements.
        public void AchievementUnlock( string strid )
        {
            // When not connected nothing happens, so the analytics marker below is not set either.
            if ( ! IsGameServiceConnected() )
            {
                return ;
            }

            // A persistent memory key per achievement id records that the analytics event was
            // sent. The platform unlock below still runs on every call.
            var key = new VarName( "ACHIEVEMENT_UNLOCKED_" + strid ) ;
            if ( ! G.self.pmemory.IsSet( key ) )
            {
                G.self.pmemory.Set( key , (DynVal)1 ) ;
                // visit_town is marked in memory but never reported to analytics.
                if ( strid != "visit_town" )
                {
                    FBStats.TrackEvent( "fb_mobile_achievement_unlocked" ,
                                        count: null ,
                                        p: new FBParams() { { "AchievementID" , strid } } ) ;
                }
            }

            if ( Platform.IsAmazon() )
            {
                // On Amazon the achievement is reported as 100 percent progress.
                AGSAchievementsClient.UpdateAchievementProgress( strid , 100f ) ;
            }
            else
            {
                UM_GameServiceManager.instance.UnlockAchievement( strid ) ;
            }
        }

        /// <summary>
        /// Success path of the non-Amazon connect: resets the failure count. The pending callback
        /// runs only if a Player object exists, and only after its id is stored, so the callback
        /// can read game_service_id.
        /// </summary>
        private void onPlayerConnected()
        {
            Log.Info( "GAME SERVICE CONNECTED" ) ;
            game_service_is_connecting = false ;
            UM_GameServiceManager.OnPlayerConnected -= this.onPlayerConnected ;
            UM_GameServiceManager.OnPlayerDisconnected -= this.onFailedToConnect ;
            connection_failures = 0 ;
            if ( UM_GameServiceManager.instance.Player != null )
            {
                game_service_id = UM_GameServiceManager.instance.Player.PlayerId ;
                if ( pending_cb != null )
                {
                    pending_cb() ;
                }
            }
        }

        /// <summary>
        /// Removes itself so that later disconnect events don't rerun the disconnect callback.
        /// </summary>
        private void onPlayerDisconnected()
        {
            Log.Info( "GAME SERVICE DISCONNECTED" ) ;
            UM_GameServiceManager.OnPlayerDisconnected -= this.onPlayerDisconnected ;
            game_service_id = string.Empty ;
            if ( pending_disconnect_cb != null )
            {
                pending_disconnect_cb() ;
            }
        }

        /// <summary>
        /// Each failure ends the attempt, bumps the counter and unsubscribes only this handler. The
        /// callback fires once the count reaches the threshold. On Android the threshold is 2, so a
        /// first failure is silent (1 &gt;= 2 is false) and a failure in a second
        /// GameServiceConnect call triggers it (2 &gt;= 2). Elsewhere the first failure does (1
        /// &gt;= 1).
        /// </summary>
        private void onFailedToConnect()
        {
            Log.Info( "GAME SERVICE FAILED TO CONNECT" ) ;
            game_service_is_connecting = false ;

            UM_GameServiceManager.OnPlayerDisconnected -= this.onFailedToConnect ;
            var max_fails = ( Application.platform == RuntimePlatform.Android ) ? 2 : 1 ;
            ++connection_failures ;
            if ( ( connection_failures >= max_fails ) && ( pending_cb != null ) )
            {
                pending_cb() ;
            }
        }

        /// <summary>
        /// GameCircle is up: re-arms the one sign-in retry and asks for the local player. The
        /// connect finishes in OnAmazonPlayerRequestComplete.
        /// </summary>
        private void OnGameCircleReady()
        {
            amazon_can_retry_sign_in = true ;
            AGSClient.ServiceReadyEvent -= OnGameCircleReady ;
            AGSPlayerClient.RequestLocalPlayerCompleted += this.OnAmazonPlayerRequestComplete ;
            AGSPlayerClient.RequestLocalPlayer() ;
        }

        /// <summary>
        /// GameCircle failed to start: ends the connect attempt and runs the pending callback with
        /// no player id stored.
        /// </summary>
        private void OnGameCircleNotReady( string error )
        {
            game_service_is_connecting = false ;
            AGSClient.ServiceNotReadyEvent -= OnGameCircleNotReady ;
            if ( pending_amazon_cb != null )
            {
                pending_amazon_cb() ;
            }
        }

        /// <summary>
        /// The handler is removed first, so the retry coroutine's new subscription leaves one
        /// registration. An authentication error with the retry still allowed opens the sign-in
        /// page and returns early, leaving the connecting flag set. Any other outcome ends the
        /// attempt and runs the callback. Only an empty error stores the player id; other errors
        /// leave game_service_id as it was.
        /// </summary>
        private void OnAmazonPlayerRequestComplete( AGSRequestPlayerResponse resp )
        {
            AGSPlayerClient.RequestLocalPlayerCompleted -= OnAmazonPlayerRequestComplete ;

            if ( ( resp.error != null ) && resp.error.Contains( "AUTHENTICATION_ERROR" ) )
            {
                if ( amazon_can_retry_sign_in )
                {
                    AGSClient.ShowSignInPage() ;
                    G.self.StartCoroutine( RetryAmazonGetPlayer() ) ;
                    return ;
                }
            }
            else if ( string.IsNullOrEmpty( resp.error ) )
            {
                game_service_id = resp.player.playerId ;
            }

            game_service_is_connecting = false ;
            if ( pending_amazon_cb != null )
            {
                pending_amazon_cb() ;
            }
        }

        /// <summary>
        /// Uses up the retry, waits two one-second intervals while the sign-in page comes up, then
        /// asks for the local player again. The answer comes back to OnAmazonPlayerRequestComplete.
        /// </summary>
        private IEnumerator RetryAmazonGetPlayer()
        {
            amazon_can_retry_sign_in = false ;

            // NOTE: it takes some time to switch to the sign-in page.
            yield return G.self.StartCoroutine( G.WaitForRealSeconds( 1.0f ) ) ;
            yield return G.self.StartCoroutine( G.WaitForRealSeconds( 1.0f ) ) ;

            AGSPlayerClient.RequestLocalPlayerCompleted += this.OnAmazonPlayerRequestComplete ;
            AGSPlayerClient.RequestLocalPlayer() ;
        }

        /// <summary>
        /// Fallback avatar that GetPictureUrl returns for ids with no cached or derivable picture;
        /// IsDefaultEmptyPic recognises it by exact string comparison.
        /// </summary>
        private static readonly string DEFAULT_EMPTY_AVATAR = "https://pp.vk.me/c633130/v633130286/a681/4xAD_zatjV0.jpg" ;

        // Facebook.
        public void FbLogin( SocNetCallback on_login = null )
        {
            // An existing session short-circuits: both the per-call and the global callback get
            // SUCCESS at once, with no dialog shown.
            if ( FB.IsLoggedIn )
            {
                if ( on_login != null )
                {
                    on_login( SocNetResult.SUCCESS ) ;
                }
                if ( ON_LOGIN != null )
                {
                    ON_LOGIN( SocNetResult.SUCCESS ) ;
                }
                return ;
            }

            // Input stays disabled until the login callback runs, so the rest of the UI can't be
            // used while the dialog is open.
            UI.input_enabled = false ;
            FB.Login( "publish_actions,user_friends" ,
                      delegate( FBResult result ) {
                UI.input_enabled = true ;
                var json = new JSONObject( result.Text ) ;
                // Outcome precedence: the is_logged_in flag means SUCCESS even if an error is also
                // present. Otherwise an error means ERROR, and no error means the user backed out,
                // which gives CANCELLED.
                var is_logged_in = json.GetField( "is_logged_in" ).b ;
                var fb_login_result = SocNetResult.SUCCESS ;
                if ( is_logged_in )
                {
                    // things are good
                }
                else if ( result.Error != null )
                {
                    Log.Error( "FB login error: " + result.Error ) ;
                    fb_login_result = SocNetResult.ERROR ;
                }
                else
                {
                    fb_login_result = SocNetResult.CANCELLED ;
                }
                if ( on_login != null )
                {
                    on_login( fb_login_result ) ;
                }
                if ( ON_LOGIN != null )
                {
                    ON_LOGIN( fb_login_result ) ;
                }
            }) ;
        }

        /// <summary>
        /// Both callbacks always receive SUCCESS, even when there was no session to end.
        /// </summary>
        public void FbLogout( SocNetCallback on_logout = null )
        {
            if ( FB.IsLoggedIn )
            {
                FB.Logout() ;
            }

            if ( on_logout != null )
            {
                on_logout( SocNetResult.SUCCESS ) ;
            }
            if ( ON_LOGOUT != null )
            {
                ON_LOGOUT( SocNetResult.SUCCESS ) ;
            }
        }

        public bool IsFBLoggedIn()
        {
            return FB.IsLoggedIn ;
        }

        /// <summary>
        /// Posts a fixed feed story linking to the app page built from FB.AppId; nothing is
        /// reported back to the caller.
        /// </summary>
        public void FbPost()
        {
            FB.Feed( string.Empty ,
                     "http://apps.facebook.com/" + FB.AppId ,
                     "Checkout my Friend Smash greatness!" ,
                     "I just smashed 50 friends! Can you beat it?" ,
                     string.Empty ,
                     "http://www.friendsmash.com/images/logo_large.jpg" ,
                     string.Empty ,
                     string.Empty ,
                     string.Empty ,
                     string.Empty ) ;
        }

        /// <summary>
        /// Maps an app-request dialog result to the callback. A missing result or an error gives
        /// ERROR, a cancelled field gives CANCELLED, and a request field gives SUCCESS with the
        /// recipient ids read as strings from the to array, in order.
        /// </summary>
        private void processResult( FBResult result , SocNetMultipleInviteCallback cb )
        {
            if ( result == null )
            {
                if ( cb != null )
                {
                    cb( SocNetResult.ERROR , null ) ;
                }
                return ;
            }
            if ( result.Error != null )
            {
                if ( cb != null )
                {
                    cb( SocNetResult.ERROR , null ) ;
                }
                return ;
            }
            var json = new JSONObject( result.Text ) ;

            if ( json.GetField( "cancelled" ) != null )
            {
                if ( cb != null )
                {
                    cb( SocNetResult.CANCELLED , null ) ;
                }
            }
            else if ( json.GetField( "request" ) != null )
            {
                var ds = new List< string>() ;
                var to = json.GetField( "to" ).list ;
                for ( int i = 0 ; i != to.Count ; ++i)
                {
                    ds.Add( to[ i].str ) ;
                }
                if ( cb != null )
                {
                    cb( SocNetResult.SUCCESS , ds ) ;
                }
            }
        }

        /// <summary>
        /// Input is disabled while the request dialog is up and re-enabled in its callback before
        /// the result is processed.
        /// </summary>
        public void ShowInviteDialog( string title , string text , SocNetMultipleInviteCallback on_invite = null )
        {
            UI.input_enabled = false ;
            FB.AppRequest( message: text ,
                           filters: null ,
                           excludeIds: null ,
                           maxRecipients: null ,
                           data: string.Empty ,
                           title: title ,
                           callback: delegate (FBResult res) {
                    UI.input_enabled = true ;
                    processResult( res , on_invite) ;
                }) ;
        }

        /// <summary>
        /// Returns the parsed body only for a clean response. A missing result, a transport error
        /// or an error object in the JSON all give null, and an error object is also logged with
        /// its code and message.
        /// </summary>
        private JSONObject validateResponse( FBResult result )
        {
            if ( result == null ) return null ;
            if ( result.Error != null ) return null ;

            var resp = new JSONObject( result.Text ) ;
            var err = resp.GetField( "error" ) ;
            if ( err != null )
            {
                Log.Error( string.Format( "Facebook error {0:0}: {1}" ,
                                          err.GetField( "code" ).n ,
                                          err.GetField( "message" ).str ) ) ;
                return null ;
            }
            return resp ;
        }

        /// <summary>
        /// Reads id, first_name and picture.data.url from a Graph user object and caches the
        /// picture under the raw Facebook id, which carries no prefix.
        /// </summary>
        private SocNetFriend json2person( JSONObject o )
        {
            var soc_id = o.GetField( "id" ).str ;
            var picture_url = o.GetField( "picture" ).GetField( "data").GetField( "url" ).str ;
            id2pic[ soc_id] = picture_url ;

            return new SocNetFriend()
            {
                id = soc_id ,
                name = o.GetField( "first_name" ).str ,
                picture = picture_url
            } ;
        }

        /// <summary>
        /// A failed request or a missing or non-array data field reports ERROR with a null list.
        /// Otherwise the result is SUCCESS with one SocNetFriend per entry, in response order.
        /// on_friends is called without a null check, so it must be supplied.
        /// </summary>
        public void GetFriends( SocNetFriendsCallback on_friends , int request_code = 0 )
        {
            FB.API( "me/friends?fields=id,first_name,picture" ,
                    Facebook.HttpMethod.GET ,
                    delegate (FBResult result) {
                    var resp = validateResponse( result ) ;
                    if ( resp == null )
                    {
                        on_friends( SocNetResult.ERROR , null , request_code ) ;
                        return ;
                    }
                    var friends = resp.GetField( "data" ) ;
                    if ( ( friends == null ) || ( friends.type != JSONObject.Type.ARRAY ) )
                    {
                        on_friends( SocNetResult.ERROR , null , request_code ) ;
                        return ;
                    }
                    var ds = new List< SocNetFriend>( friends.Count) ;
                    for ( int i = 0 ; i != friends.Count ; ++i )
                    {
                        ds.Add( json2person( friends.list[ i ] ) ) ;
                    }
                    on_friends( SocNetResult.SUCCESS , ds , request_code ) ;
                }) ;
        }

        /// <summary>
        /// Same validation as GetFriends for the current user; the single person is wrapped in a
        /// one-element list so it fits SocNetFriendsCallback.
        /// </summary>
        public void GetMe( SocNetFriendsCallback on_me , int request_code = 0 )
        {
            FB.API( "me?fields=id,first_name,picture" ,
                    Facebook.HttpMethod.GET ,
                    delegate (FBResult result) {
                    var resp = validateResponse( result ) ;
                    if ( resp == null )
                    {
                        on_me( SocNetResult.ERROR , null , request_code ) ;
                        return ;
                    }
                    var soc_user = json2person( resp ) ;
                    var l = new List< SocNetFriend>() ;
                    l.Add( soc_user ) ;
                    on_me( SocNetResult.SUCCESS , l , request_code ) ;
                }) ;
        }

        /// <summary>
        /// Marks VK ids; Facebook ids carry no prefix. MakeVkId adds it, and it is stripped again
        /// before ids go into VK API requests.
        /// </summary>
        public static readonly string VK_ID_PREFIX = "vk:" ;

        /// <summary>
        /// Matches the prefix anywhere in the string, not only at the start. Any id without it,
        /// including an empty one, counts as a Facebook id.
        /// </summary>
        public static bool IsVKId( string soc_id )
        {
            return soc_id.Contains( VK_ID_PREFIX ) ;
        }

        public static bool IsFBId( string soc_id )
        {
            return ! IsVKId( soc_id );
        }

        public static bool IsDefaultEmptyPic( string pic_url )
        {
            return ( pic_url == DEFAULT_EMPTY_AVATAR ) ;
        }

        /// <summary>
        /// A cached picture wins. An uncached Facebook id gets a Graph picture URL built from the
        /// id, and an uncached VK id falls back to the default avatar.
        /// </summary>
        public string GetPictureUrl( string soc_id )
        {
            if ( id2pic.ContainsKey( soc_id))
            {
                return id2pic[ soc_id] ;
            }
            if ( IsFBId( soc_id ) )
            {
                return string.Format( "http://graph.facebook.com/{0}/picture" , soc_id ) ;
            }

            return DEFAULT_EMPTY_AVATAR ;
        }

        private string MakeVkId( string raw_id )
        {
            return VK_ID_PREFIX + raw_id ;
        }

        /// <summary>
        /// Prefixed id of the logged-in VK user, for example vk:123 when the token's user_id is
        /// 123. It is null when not logged in or when there is no token.
        /// </summary>
        public string vk_id {
            get {
                var is_logged_in = IsVkLoggedIn() && ( VkApi.currentToken != null ) ;
                return is_logged_in ? MakeVkId( VkApi.currentToken.user_id ) : null ;
            }
        }

        /// <summary>
        /// Binds the shared VK API instance and routes its login, logout and access-denied events
        /// into the vk_on_login and vk_on_logout chains.
        /// </summary>
        private void VkInit()
        {
            vk_api = VkApi.VkApiInstance ;
            vk_api.LoggedIn += VkOnLoggedIn ;
            vk_api.LoggedOut += VkOnLoggedOut ;
            vk_api.AccessDenied += VkOnFailedToLogin ;
        }

        // Utility functions for working with arguments.
        private static object[] MakeVkArgs( int request_code , object cb = null , object user_arg = null )
        {
            // The order is fixed as request code, callback, extra argument; ParseVkArgs reads the
            // same positions back.
            return new object[]{ request_code , cb , user_arg } ;
        }

        /// <summary>
        /// Typed view of the object array passed through vk_api.Call, so a response handler can
        /// recover its callback; ToArray packs it again to resend a request with the same
        /// arguments.
        /// </summary>
        private struct VkArgs< T>
        {
            public int request_code ;
            public T callback ;
            public object user_arg ;

            public object[] ToArray()
            {
                return SocNet.MakeVkArgs( this.request_code , this.callback , this.user_arg ) ;
            }
        }

        /// <summary>
        /// Unpacks by position and casts. T must match the callback type stored by MakeVkArgs, or
        /// the cast throws; a null callback slot stays null.
        /// </summary>
        private VkArgs< T> ParseVkArgs< T>( object[] args )
        {
            return new VkArgs< T>() { request_code = ( int)args[ 0] ,
                                      callback = ( T)args[ 1] ,
                                      user_arg = args[ 2] } ;
        }

        private VkArgs< object> ParseVkArgs( object[] args )
        {
             return ParseVkArgs< object>( args ) ;
        }

        /// <summary>
        /// Login and ask for permissions to user account.
        /// </summary>
        public void VkLogin( SocNetCallback cb = null )
        {
            // The callback is also kept in vk_on_login_tmp, so whichever login handler fires next
            // removes it from vk_on_login. That makes it one-shot while permanent subscribers
            // remain.
            vk_on_login_tmp = cb ;
            if ( cb != null )
            {
                vk_on_login += cb ;
            }
            vk_api.Login() ;
        }

        public bool IsVkLoggedIn()
        {
            return ( vk_api != null ) && vk_api.isUserLoggedIn ;
        }

        /// <summary>
        /// cb is appended to vk_on_logout and runs when VK reports the logout.
        /// </summary>
        public void VkLogout( SocNetCallback cb = null )
        {
            vk_on_login_tmp = cb ;
            if ( cb != null )
            {
                vk_on_logout += cb ;
            }
            vk_api.Logout() ;
        }

        /// <summary>
        /// Multicast chains fired by VK events; callers can attach permanent listeners, and VkLogin
        /// and VkLogout append per-call ones.
        /// </summary>
        public SocNetCallback vk_on_login ;
        public SocNetCallback vk_on_logout ;
        private SocNetCallback vk_on_login_tmp ;

        private void VkOnLoggedOut()
        {
            if ( vk_on_logout != null )
            {
                vk_on_logout( SocNetResult.SUCCESS ) ;
            }

            if ( vk_on_login_tmp != null )
            {
                vk_on_logout -= vk_on_login_tmp ;
            }
        }

        private void VkOnLoggedIn()
        {
            if ( vk_on_login != null )
            {
                vk_on_login( SocNetResult.SUCCESS ) ;
            }

            if ( vk_on_login_tmp != null )
            {
                vk_on_login -= vk_on_login_tmp ;
            }
        }

        /// <summary>
        /// An error code starting with -102 is reported as CANCELLED; anything else, including no
        /// code, is reported as ERROR. Nothing happens when no login listener is attached.
        /// </summary>
        private void VkOnFailedToLogin( object sender , ErrorInfo e )
        {
            if ( vk_on_login == null )
            {
                return ;
            }
            var is_cancelled = ( e.errorcode != null ) && e.errorcode.StartsWith( "-102") ;
            vk_on_login( is_cancelled ? SocNetResult.CANCELLED : SocNetResult.ERROR ) ;

            if ( vk_on_login_tmp != null )
            {
                vk_on_login -= vk_on_login_tmp ;
            }
        }

        /// <summary>
        /// Two-step lookup: friends.getAppUsers returns ids, OnVkFriendsIds feeds them to
        /// users.get, and OnVkFriendsDetails calls on_friends. The packed args ride along both
        /// calls unchanged.
        /// </summary>
        public void VkGetFriends( SocNetFriendsCallback on_friends , int request_code = 0 )
        {
            vk_api.Call( "friends.getAppUsers" ,
                         OnVkFriendsIds ,
                         MakeVkArgs( request_code , on_friends ) ) ;
        }

        /// <summary>
        /// Looks up the current user through the same users.get path as friends, so the result
        /// arrives as a one-element list.
        /// </summary>
        public void VkGetMe( SocNetFriendsCallback on_me , int request_code = 0 )
        {
            RequestUsersDetails( vk_id , MakeVkArgs( request_code , on_me ) ) ;
        }

        /// <summary>
        /// Request type sent with both the invitable-friends listing and apps.sendRequest.
        /// </summary>
        public string INVITE_KIND = "invite" ;
        /// <summary>
        /// Fetches one page of count friends starting at offset, with the photo_50 field.
        /// OnVkInvitableFriends reports the page together with the server's total.
        /// </summary>
        public void VkGetInvitableFriends( SocNetPagedFriendsCallback on_friends ,
                                           int count ,
                                           int offset ,
                                           int request_code = 0 )
        {
            string req = string.Format( "apps.getFriendsList?extended=1&type={0}&fields=photo_50&count={1}&offset={2}" ,
                                        INVITE_KIND , count , offset ) ;
            vk_api.Call( req ,
                         OnVkInvitableFriends ,
                         MakeVkArgs( request_code , on_friends ) ) ;
        }

        /// <param name="user_id">should be in MakeVkId form</param>
        public void VkInvite( SocNetSingleInviteCallback on_invite ,
                              string user_id ,
                              string msg )
        {
            // The prefix is removed for the API, but the full prefixed id is kept in user_arg
            // ahead of the request text, joined by a pipe. Handlers can then report the id and
            // resend the same request after confirmation. For example, vk:42 puts user_id=42 in
            // the request and gives the user_arg vk:42|apps.sendRequest?...
            var raw_id = user_id.Replace( VK_ID_PREFIX , string.Empty ) ;
            var req = string.Format("apps.sendRequest?user_id={0}&type={1}&text={2}&name=default_invite" +
                                    "&key=default_invite", raw_id, INVITE_KIND, msg);
            var user_arg = user_id + "|" + req ;
            vk_api.Call( req , OnVkInvite , MakeVkArgs( 0 , on_invite , user_arg ) ) ;
        }

        /// <summary>
        /// ids may be one prefixed id or a comma-separated list. Every prefix occurrence is
        /// removed, so vk:1,vk:2 becomes 1,2. The response goes to OnVkFriendsDetails with args
        /// unchanged.
        /// </summary>
        private void RequestUsersDetails( string ids , object[] args )
        {
            var ids_stripped = ids.Replace( VK_ID_PREFIX , string.Empty ) ;
            vk_api.Call( "users.get?user_ids=" + ids_stripped + "&fields=id,first_name,photo_50&name_case=Nom" , OnVkFriendsDetails , args ) ;
        }

        /// <summary>
        /// Counts empty text, or any API error except code 17, as failure. Code 17 is let through,
        /// so OnVkInvite can read the redirect_uri from its error body.
        /// </summary>
        private bool VkApiCallFailed( VkResponseRaw resp )
        {
            if ( string.IsNullOrEmpty( resp.text ) )
            {
                return true ;
            }

            if ( ( resp.ei != null ) && ( resp.ei.error_code != "17" ) )
            {
                return true ;
            }

            var json = new JSONObject( resp.text ) ;
            if ( json == null )
            {
                return true ;
            }

            return false ;
        }

        /// <summary>
        /// Reports ERROR with a null list if a callback was supplied, still echoing the request
        /// code.
        /// </summary>
        private void InvokeFriendsFailCb( VkArgs< SocNetFriendsCallback> a )
        {
            if ( a.callback != null )
            {
                a.callback( SocNetResult.ERROR , null , a.request_code ) ;
            }
        }

        /// <summary>
        /// Paged failure variant; the total is reported as 0.
        /// </summary>
        private void InvokeInvitableFriendsFailCb( VkArgs< SocNetPagedFriendsCallback> a )
        {
            if ( a.callback != null )
            {
                a.callback( SocNetResult.ERROR , null , 0 , a.request_code ) ;
            }
        }

        /// <summary>
        /// Turns the raw getAppUsers text into a comma-separated id list by dropping spaces and the
        /// wrapper, so {"response":[1, 2, 3]} becomes 1,2,3. It then passes the list with the same
        /// args to users.get.
        /// </summary>
        private void OnVkFriendsIds( VkResponseRaw resp , object[] args )
        {
            if ( VkApiCallFailed( resp ) )
            {
                InvokeFriendsFailCb( ParseVkArgs< SocNetFriendsCallback>( args ) ) ;
                return ;
            }

            var ids = resp.text.Replace( " " , string.Empty ).Replace( "{\"response\":[" , string.Empty ).Replace( "]}", string.Empty );
            RequestUsersDetails( ids , args ) ;
        }

        /// <summary>
        /// VK ids arrive as JSON numbers and are formatted without decimals before prefixing, so
        /// 12345 becomes vk:12345. The photo is cached under that id, and use_full_name appends the
        /// last name after a space.
        /// </summary>
        private SocNetFriend vkjson2person( JSONObject o , bool use_full_name )
        {
            var soc_id = MakeVkId( o.GetField( "id").n.ToString("0")) ;
            var picture_url = o.GetField( "photo_50" ).str ;
            id2pic[ soc_id] = picture_url ;

            var friend = new SocNetFriend() ;
            friend.id = soc_id ;
            friend.name = o.GetField( "first_name" ).str ;
            if ( use_full_name )
            {
                friend.name += " " + o.GetField( "last_name" ).str ;
            }
            friend.picture = picture_url ;
            return friend ;
        }

        /// <summary>
        /// Success needs a response array. Each element becomes a friend with the first name only,
        /// and any other shape reports ERROR.
        /// </summary>
        private void OnVkFriendsDetails( VkResponseRaw resp , object[] args )
        {
            var casted_args = ParseVkArgs< SocNetFriendsCallback>( args ) ;
            if ( VkApiCallFailed( resp ) )
            {
                this.InvokeFriendsFailCb( casted_args ) ;
                return ;
            }

            var json = new JSONObject( resp.text ) ;
            json = json.GetField( "response") ;
            if ( ( json == null ) || ( json.type != JSONObject.Type.ARRAY ) )
            {
                this.InvokeFriendsFailCb( casted_args ) ;
                return ;
            }

            var responses = json.list ;
            var resulting_friends = new List< SocNetFriend>( responses.Count ) ;
            for ( int i = 0 ; i != responses.Count; ++i )
            {
                resulting_friends.Add( vkjson2person( responses[i] , false ) );
            }
            
            if ( casted_args.callback != null )
            {
                casted_args.callback( SocNetResult.SUCCESS , resulting_friends , casted_args.request_code ) ;
            }
        }

        /// <summary>
        /// A paged response needs response.count and an items array. count becomes friends_total,
        /// cast to int, and may exceed the page length; each item gets first and last name.
        /// </summary>
        private void OnVkInvitableFriends( VkResponseRaw resp , object[] args )
        {
            var casted_args = ParseVkArgs< SocNetPagedFriendsCallback>( args ) ;
            if ( VkApiCallFailed( resp ) )
            {
                this.InvokeInvitableFriendsFailCb( casted_args ) ;
                return ;
            }

            var json = new JSONObject( resp.text ) ;
            json = json.GetField( "response") ;
            if ( json == null )
            {
                this.InvokeInvitableFriendsFailCb( casted_args ) ;
                return ;
            }

            var json_count = json.GetField( "count") ;
            var json_items = json.GetField( "items") ;
            if ( ( json_count == null ) || ( json_items == null ) || ( json_items.type != JSONObject.Type.ARRAY ) )
            {
                this.InvokeInvitableFriendsFailCb( casted_args ) ;
                return ;
            }

            var resulting_friends_total = ( int)json_count.n ;
            var responses = json_items.list ;
            var resulting_friends = new List< SocNetFriend>( responses.Count ) ;
            for ( int i = 0 ; i != responses.Count; ++i )
            {
                resulting_friends.Add( vkjson2person( responses[ i] , true) ) ;
            }

            if ( casted_args.callback != null )
            {
                casted_args.callback( SocNetResult.SUCCESS ,
                                      resulting_friends ,
                                      resulting_friends_total ,
                                      casted_args.request_code ) ;
            }
        }

        /// <summary>
        /// Confirmation flow for an invite that VK asks to validate. It loads the redirect page,
        /// finds the confirm link, asks the player, then follows the link. On success it resends
        /// the original request req with the same args, so the outcome arrives in OnVkInvite again.
        /// The id passed to cb is the first pipe-separated part of user_arg.
        /// </summary>
        private IEnumerator ValidateVkRedirect( string req , string uri , VkArgs< SocNetSingleInviteCallback> a )
        {
            var cb = a.callback ;
            var user_id = ( ( string)a.user_arg ).Split( '|' )[ 0 ] ;

            var www = new WWW( uri ) ;
            yield return www ;

            if ( ! www.isSuccess() )
            {
                cb( SocNetResult.ERROR , user_id ) ;
                yield break ;
            }

            // The confirm link in the page is the validation part of the redirect uri with
            // &confirm=1 appended. It ends at the next double quote in the page text.
            var pattern_idx = uri.IndexOf( "/apps?act=validate_api_request" ) ;
            var pattern = uri.Substring( pattern_idx ) + "&confirm=1" ;
            var confirm_idx = www.text.IndexOf( pattern ) ;
            if ( confirm_idx < 0 )
            {
                cb( SocNetResult.ERROR , user_id ) ;
                yield break ;
            }
            var confirm_idx_end = www.text.IndexOf( "\"" , confirm_idx ) ;
            var confirm = www.text.Substring( confirm_idx , confirm_idx_end - confirm_idx ) ;

            // state is 0 while the dialog is open, 1 after Invite and 2 after Cancel; the loop
            // below yields one frame at a time until a button sets it.
            int state = 0 ;
            UI.ShowChoice( L.T( "Invite this user to play Guild of Heroes?" ) ,
                           L.T( "Invite" ) ,
                           delegate ( GameObject o ) { state = 1 ; } ,
                           L.T( "Cancel" ) ,
                           delegate ( GameObject o ) { state = 2 ; } ,
                           dismiss_tint: true ) ;
            while ( state == 0 )
            {
                yield return null ;
            }
            if ( state == 2 )
            {
                cb( SocNetResult.CANCELLED , user_id ) ;
                yield break ;
            }

            // The extracted link is site-relative, so it is requested against the mobile VK host.
            var www_c = new WWW( "https://m.vk.com" + confirm ) ;
            yield return www_c ;

            if ( ! www_c.isSuccess() )
            {
                cb( SocNetResult.ERROR , user_id ) ;
                yield break ;
            }

            // A LOCATION redirect must contain success=1; a response with no LOCATION header
            // counts as success.
            if ( www_c.responseHeaders.ContainsKey( "LOCATION") )
            {
                var redirect = www_c.responseHeaders[ "LOCATION"] ;
                if ( ! redirect.Contains( "success=1" ) )
                {
                    cb( SocNetResult.ERROR , user_id ) ;
                    yield break ;
                }
            }

            // Resends the original request with the same packed args; OnVkInvite then handles it
            // like the first attempt.
            vk_api.Call( req , OnVkInvite , a.ToArray() ) ;
        }

        /// <summary>
        /// user_arg holds the prefixed id and the request text, separated by a pipe. No error gives
        /// SUCCESS. An error that passed VkApiCallFailed, which only code 17 does, starts
        /// ValidateVkRedirect when it carries a redirect_uri; anything else gives ERROR.
        /// </summary>
        private void OnVkInvite( VkResponseRaw resp , object[] args )
        {
            var casted_args = this.ParseVkArgs< SocNetSingleInviteCallback>( args ) ;
            var user_strings = ( ( string)casted_args.user_arg ).Split( '|' ) ;

            if ( VkApiCallFailed( resp ) )
            {
                if ( casted_args.callback != null )
                {
                    casted_args.callback( SocNetResult.ERROR , user_strings[ 0 ] ) ;
                }
                return ;
            }

            if ( resp.ei == null )
            {
                // no error, all is good
                if ( casted_args.callback != null )
                {
                    casted_args.callback( SocNetResult.SUCCESS , user_strings[ 0 ] ) ;
                }
                return ;
            }

            var json = new JSONObject( resp.text ) ;
            var redirect_uri = json.GetField( "error" ).GetField( "redirect_uri" ) ;
            if ( ( redirect_uri != null ) && ( args != null ) && ( args.Length > 0 ) )
            {
                // Need to confirm invitation.
                G.self.StartCoroutine( ValidateVkRedirect( user_strings[ 1 ] , redirect_uri.str.Unescape() , casted_args ) );
            }
            else
            {
                if ( casted_args.callback != null )
                {
                    casted_args.callback( SocNetResult.ERROR , null ) ;
                }
                return ;
            }
        }

        /// <param name="group_url">http://vk.com/groupname</param>
        /// <param name="group_id">1234567</param>
        /// <param name="group_name">Group name!</param>
        public void VkJoinGroup( SocNetCallback cb , string group_url , string group_id , string group_name )
        {
            // user_id may be null here. If the player is not logged in, the request is rebuilt
            // after login with the new token's user id, while args, built once, are reused.
            var user_id = ( VkApi.currentToken != null ) ? VkApi.currentToken.user_id : null ;
            // Packed as group_id|group_url|group_name; OnMembershipChecked splits it back by
            // position.
            var user_arg = group_id + "|" + group_url + "|" + group_name ;
            var req = string.Format( "groups.isMember?user_id={0}&group_id={1}" , user_id , group_id ) ;
            var args = MakeVkArgs( 0 , cb , user_arg ) ;

            if (IsVkLoggedIn())
            {
                StartJoinGroup(req, args);
            }
            else{
                // A failed or cancelled login is reported through cb as ERROR.
                VkLogin(delegate(SocNetResult res ) {
                    if ( res == SocNetResult.SUCCESS)
                    {
                        req = string.Format( "groups.isMember?user_id={0}&group_id={1}" , VkApi.currentToken.user_id , group_id ) ;
                        StartJoinGroup( req , args ) ;
                    }
                    else
                    {
                        cb( SocNetResult.ERROR) ;
                    }
                }) ;
            }
        }

        private void StartJoinGroup( string req , object[] args )
        {
            vk_api.Call( req , OnMembershipChecked , args ) ;
        }

        /// <summary>
        /// groups.isMember answers with a number. A 1 means already a member: the player is offered
        /// the group page and the callback gets CANCELLED. Any other value asks to join; Join calls
        /// groups.join, whose result comes from OnJoined, and Cancel reports CANCELLED.
        /// </summary>
        private void OnMembershipChecked( VkResponseRaw resp , object[] args )
        {
            var casted_args = ParseVkArgs< SocNetCallback>( args ) ;
            if ( VkApiCallFailed( resp ) )
            {
                if ( casted_args.callback != null )
                {
                    casted_args.callback( SocNetResult.ERROR ) ;
                }
                return ;
            }

            var json = new JSONObject( resp.text ) ;
            if ( json == null )
            {
                if ( casted_args.callback != null )
                {
                    casted_args.callback( SocNetResult.ERROR ) ;
                }
                return ;
            }
            json = json.GetField( "response") ;
            if ( json == null )
            {
                if ( casted_args.callback != null )
                {
                    casted_args.callback( SocNetResult.ERROR) ;
                }
                return ;
            }
            var user_strings = ((string)casted_args.user_arg).Split('|');
            if ( json.n == 1)
            {
                var url = user_strings[ 1] ;
                UI.ShowChoice( L.T( "You have already joined this community. Open its page?" ) ,
                               L.T( "Open" ) ,
                               delegate ( GameObject o ) { Application.OpenURL( url ) ; } ,
                               string.Empty ,
                               null ,
                               dismiss_tint: true ) ;
                if ( casted_args.callback != null )
                {
                    casted_args.callback( SocNetResult.CANCELLED ) ;
                }
                return ;
            }

            UI.ShowChoice( L.T( "Do you want to join {0}?" , new Common.Params(){ user_strings[2]} ) ,
                           L.T( "Join" ) ,
                           delegate ( GameObject o ) { ActuallyJoinGroup( user_strings[ 0 ] , casted_args ) ; } ,
                           L.T( "Cancel" ) ,
                           delegate ( GameObject o ) { if ( casted_args.callback != null )
                                                       {
                                                           casted_args.callback( SocNetResult.CANCELLED ) ;
                                                       }
                                                     } ,
                           dismiss_tint: true ) ;
        }

        /// <summary>
        /// Packs the same callback and user_arg again, so OnJoined reports to the original caller.
        /// </summary>
        private void ActuallyJoinGroup( string group_id , VkArgs< SocNetCallback> a )
        {
            vk_api.Call( "groups.join?group_id=" + group_id , OnJoined , a.ToArray() ) ;
        }

        /// <summary>
        /// The result is VkApiCallFailed's verdict on the groups.join response.
        /// </summary>
        private void OnJoined( VkResponseRaw resp , object[] args )
        {
            var casted_args = ParseVkArgs<SocNetCallback>(args);
            if ( casted_args.callback != null )
            {
                casted_args.callback( VkApiCallFailed( resp ) ? SocNetResult.ERROR : SocNetResult.SUCCESS) ;
            }
        }

        /// <summary>
        /// Checks the stored token with a users.get request for the current user, and is skipped
        /// when not logged in. No args are passed, and OnTokenCheck doesn't read any.
        /// </summary>
        public void VkCheckToken()
        {
            if ( ! IsVkLoggedIn() )
            {
                return ;
            }
            vk_api.Call( "users.get?user_ids=" + VkApi.currentToken.user_id , OnTokenCheck ) ;
        }

        /// <summary>
        /// Only error code 5 is acted on: the player sees a signed-out message and VkLogout runs.
        /// Other responses are ignored.
        /// </summary>
        private void OnTokenCheck( VkResponseRaw resp , object[] args )
        {
            if ( ( resp.ei != null ) && ( resp.ei.error_code == "5" ) )
            {
                UI.ShowError( L.T( "Signed out" ) ,
                              L.T( "Signed out of VKontakte account. Please login again." ) ,
                              dismiss_tint: true ) ;

                VkLogout() ;
            }
        }

        /// <summary>
        /// Null until Init runs VkInit; the Vk request methods dereference it, so Init must come
        /// first.
        /// </summary>
        private VkApi vk_api = null ;
    }
} ;
