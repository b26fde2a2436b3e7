<%@ Page Language="C#" %>
<html>
<head><title>Error</title></head>
<body>The resume could not be shown.</body>
</html>
