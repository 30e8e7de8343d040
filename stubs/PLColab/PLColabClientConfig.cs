// Stand-in for PLColab.Client.Core.PLColabClientConfig of the Facture Colombia SDK: the environment switch that
// IssueModule reads to choose the Facture base URL (appSettings FactureCol_Test or FactureCol_Producccion).
namespace PLColab.Client.Core
{
    public static class PLColabClientConfig
    {
        public static class Environment
        {
            /// <summary>Pruebas (true) o produccion (false).</summary>
            public static bool IsBeta { get; set; } = true;
        }
    }
}
