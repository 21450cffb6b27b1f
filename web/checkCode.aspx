<%@ Page Language="C#" AutoEventWireup="false" Inherits="sMyCode.checkCode" %>
