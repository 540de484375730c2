<%@ WebService Language="C#" Class="POS.OrdersDetailService" %>
