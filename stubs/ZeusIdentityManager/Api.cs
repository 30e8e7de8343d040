// Stand-in for the Zeus.IdentityManager(.Api) sign-in client: the interfaces, events and client
// class draroVel's ZIM code uses. The sign-in server is the realm file named by the server URL
// given to Configure (see Reino.cs): Login opens the sign-in window, checks the password there and
// raises the login events on another thread; tokens are issued and checked against that file.
using System;
using System.Threading;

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

        // Tokens of the signed-in user; Token is null before the sign-in or once it is no longer valid.
        private IAccessToken sesion = new AccessToken(null, null);

        private Reino Reino() { return Api.Reino.Cargar(ServerUrl, Realm); }

        /// <summary>Opens the sign-in window; the outcome comes through OnLoginCompleted and OnAccountWindowClosed.</summary>
        public void Login()
        {
            Reino().ValidarCliente(ClientId, ClientSecret);
            new VentanaIngreso(this).Show();
        }

        /// <summary>Checks the password typed in the sign-in window: null when it signs in, else the error shown there.</summary>
        internal IUserInfo Ingresar(string usuario, string clave, out string error)
        {
            Reino reino = Reino();
            error = reino.ValidarClave(usuario, clave);
            if (error != null)
                return null;
            sesion = new AccessToken(reino.Emitir(ClientId, ClientSecret, usuario, "access"), reino.Emitir(ClientId, ClientSecret, usuario, "refresh"));
            IUserInfo info = reino.Informacion(usuario);
            ThreadPool.QueueUserWorkItem(_ => { if (OnLoginCompleted != null) OnLoginCompleted(info); });
            return info;
        }

        internal void VentanaCerrada(IUserInfo info)
        {
            ThreadPool.QueueUserWorkItem(_ => { if (OnAccountWindowClosed != null) OnAccountWindowClosed(info); });
        }

        /// <summary>Signs in again with a refresh token; an access token that is still valid is handed back as it is.
        /// A refresh token that is not valid gives an empty token.</summary>
        public IAccessToken LoginToken(string refreshToken)
        {
            Reino reino = Reino();
            string usuario = reino.Validar(ClientId, ClientSecret, refreshToken, "refresh");
            if (usuario == null)
                return new AccessToken(null, null);
            string acceso = sesion.Token != null && reino.Validar(ClientId, ClientSecret, sesion.Token, "access") == usuario
                ? sesion.Token : reino.Emitir(ClientId, ClientSecret, usuario, "access");
            sesion = new AccessToken(acceso, refreshToken);
            return sesion;
        }

        public IAccessToken GetTokenAccess() { return sesion; }

        /// <summary>Drops the access token when it is no longer valid (expired, or signed for another client).</summary>
        public void ValidateToken()
        {
            if (sesion.Token != null && Reino().Validar(ClientId, ClientSecret, sesion.Token, "access") == null)
                sesion = new AccessToken(null, sesion.RefreshToken);
        }

        public IUserInfo UserInfoToken(IAccessToken accessToken)
        {
            Reino reino = Reino();
            string usuario = reino.Validar(ClientId, ClientSecret, accessToken.Token, "access");
            if (usuario == null)
                throw new ArgumentException("invalid_token: el token no es válido o ha vencido.");
            return reino.Informacion(usuario);
        }

        /// <summary>Creates a realm role with the client's credentials; false when the role already exists.</summary>
        public bool CreateRole(string role)
        {
            Reino reino = Reino();
            reino.ValidarCliente(ClientId, ClientSecret);
            return reino.CrearRol(role);
        }
    }

    internal class AccessToken : IAccessToken
    {
        public AccessToken(string token, string refreshToken) { Token = token; RefreshToken = refreshToken; }
        public string Token { get; private set; }
        public string RefreshToken { get; private set; }
    }

    internal class UserInfo : IUserInfo
    {
        public string Username { get; set; }
        public string Email { get; set; }
        public string GivenName { get; set; }
        public string[] Roles { get; set; }
        public string[] Aplications { get; set; }
    }
}
