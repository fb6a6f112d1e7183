<%@ Application Language="C#" Inherits="RadTreeListInsideRadGrid.Global" %>
