<%@ Page Language="C#" AutoEventWireup="false" Inherits="sMyCode.tuLogin" %>
<html>
<head>
    <title>tuLogin</title>
</head>
<body>
</body>
</html>
