<%@ Page Language="C#" AutoEventWireup="false" Inherits="sMyCode.makeOrder" %>
