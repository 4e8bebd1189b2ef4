<%@ WebService Language="C#" Class="DalsaNex.DalsaNex" %>
