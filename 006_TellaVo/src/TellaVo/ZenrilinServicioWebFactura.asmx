<%@ WebService Language="C#" Class="TellaVo.ServiceWSFacture" %>
