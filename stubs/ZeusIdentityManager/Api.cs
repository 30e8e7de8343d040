// Stand-in for the Zeus.IdentityManager(.Api) sign-in client: the interfaces, events and client
// class draroVel's ZIM code uses. Configure keeps the server settings; signing in against a
// sign-in server is not part of this stand-in yet, so those calls say so.
using System;

namespace Zeus.IdentityManager.Api
{
    public delegate void AccountWindowClosed(IUserInfo userInfo);
    public delegate void LoginCompleted(IUserInfo userInfo);
    public delegate void LogoutCompleted();

    public interface IUserInfo
    {
        string Username { get; }
        string Email { get; }
        string GivenName { get; }
        string[] Roles { get; }
        string[] Aplications { get; }
    }

    public interface IAccessToken
    {
        string Token { get; }
        string RefreshToken { get; }
    }

    public interface IZeusOidcClientEvents
    {
        void OnAccountWindowClosed(IUserInfo userInfo);
        void OnLoginCompleted(IUserInfo userInfo);
        void OnLogoutCompleted();
    }

    public interface IZeusOidcClient
    {
        event AccountWindowClosed OnAccountWindowClosed;
        event LoginCompleted OnLoginCompleted;
        event LogoutCompleted OnLogoutCompleted;
        void Configure(string serverUrl, string realm, string clientId, string clientSecret);
        void RegisterEvents(IZeusOidcClientEvents events);
        void Login();
        IAccessToken LoginToken(string refreshToken);
        IAccessToken GetTokenAccess();
        void ValidateToken();
        IUserInfo UserInfoToken(IAccessToken accessToken);
        bool CreateRole(string role);
    }

    public class ZeusOidcClient : IZeusOidcClient
    {
        public event AccountWindowClosed OnAccountWindowClosed;
        public event LoginCompleted OnLoginCompleted;
        public event LogoutCompleted OnLogoutCompleted;

        public string ServerUrl { get; private set; }
        public string Realm { get; private set; }
        public string ClientId { get; private set; }
        public string ClientSecret { get; private set; }

        public void Configure(string serverUrl, string realm, string clientId, string clientSecret)
        {
            ServerUrl = serverUrl;
            Realm = realm;
            ClientId = clientId;
            ClientSecret = clientSecret;
        }

        public void RegisterEvents(IZeusOidcClientEvents events)
        {
            OnAccountWindowClosed += events.OnAccountWindowClosed;
            OnLoginCompleted += events.OnLoginCompleted;
            OnLogoutCompleted += events.OnLogoutCompleted;
        }

        private static NotSupportedException sinServidor()
        {
            return new NotSupportedException("Zeus.IdentityManager stand-in: no sign-in server is joined yet.");
        }

        public void Login() { throw sinServidor(); }
        public IAccessToken LoginToken(string refreshToken) { throw sinServidor(); }
        public IAccessToken GetTokenAccess() { throw sinServidor(); }
        public void ValidateToken() { throw sinServidor(); }
        public IUserInfo UserInfoToken(IAccessToken accessToken) { throw sinServidor(); }
        public bool CreateRole(string role) { throw sinServidor(); }
    }
}
