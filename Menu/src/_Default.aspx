<%@ Page Language="C#" AutoEventWireup="true" CodeFile="_Default.aspx.cs" Inherits="_Default" %>
<!DOCTYPE html>
<html>
<head>
<title>Menu</title>
<style>
.NoBorder, .NoBorder td { border: 0; border-collapse: collapse; }
.NoBorderRightPad { border: 0; padding-right: 4px; }
.TransTitle { font-weight: bold; background: #dde; }
.ItemGridCell { padding-left: 12px; }
.TransGapItem { height: 6px; }
.TransTitle img { width: 12px; height: 12px; background: #99a; }
.MainMenuDown, .MainMenuUp, .SubMenuDown, .SubMenuUp { padding: 4px 10px; cursor: pointer; }
.MainMenuDown { background: #336; color: #fff; }
.MainMenuUp { background: #ccd; }
.SubMenuDown { font-weight: bold; }
.MenuSeperator { color: #999; }
.TransItem a { text-decoration: none; }
</style>
<script>
// A main entry 'n' shows sub menu grid 'n' and transaction grid 'n.1'; a sub entry 'n.m' shows
// transaction grid 'n.m'. The other grids of those levels are hidden.
function InvokeMenu(id, cell) {
	var main = id.indexOf('.') < 0, grids = document.getElementsByTagName('table');
	for (var i = 0; i < grids.length; i++) {
		var g = grids[i].id;
		if ((main && /^[1-9]\d*$/.test(g)) || /^\d+\.\d+$/.test(g))
			grids[i].style.display = (g == id || g == (main ? id + '.1' : id)) ? '' : 'none';
	}
	var cells = cell.parentNode.cells;
	for (var i = 0; i < cells.length; i++)
		if (cells[i].className != 'MenuSeperator')
			cells[i].className = (main ? 'MainMenu' : 'SubMenu') + (cells[i] == cell ? 'Down' : 'Up');
}
function MOver(cell) { cell.style.textDecoration = 'underline'; }
function MOut(cell) { cell.style.textDecoration = ''; }
// n is the 1-based number of the clicked title row; its item grid is in the next row.
function HideMenuItem(cell, n) {
	var row = cell.parentNode.parentNode.rows[n];
	row.style.display = row.style.display == 'none' ? '' : 'none';
}
function items() { return document.querySelectorAll('td.TransItem'); }
function findMenuItem() {
	var text = document.getElementById('txtSearch').value.toLowerCase(), cells = items();
	for (var i = 0; text && i < cells.length; i++)
		if (cells[i].textContent.toLowerCase().indexOf(text) >= 0)
			cells[i].style.background = 'yellow';
}
function killHighLight() {
	var cells = items();
	for (var i = 0; i < cells.length; i++)
		cells[i].style.background = '';
}
</script>
</head>
<body>
<form id="form1" runat="server">
<table class="NoBorder" width="100%">
<tr><td>Welcome <asp:Label ID="lblWelcome" runat="server" /> | <asp:Label ID="lblCurrentDate" runat="server" /> |
<asp:Label ID="lblCompany" runat="server" /> | <asp:Label ID="lblLocation" runat="server" /> | <asp:Label ID="lblAccYear" runat="server" /> |
<asp:LinkButton ID="lbSignOut" runat="server" Text="Sign out" /> |
Search <asp:TextBox ID="txtSearch" runat="server" /> <input type="button" value="Find" onclick="findMenuItem()" /></td></tr>
<tr><td id="MainRow" runat="server"></td></tr>
<tr><td id="SubRow" runat="server"></td></tr>
</table>
<table class="NoBorder" width="100%">
<tr><td id="ItemRow" runat="server" valign="top" width="250"></td>
<td><iframe name="IFPages" width="100%" height="500"></iframe></td></tr>
</table>
</form>
</body>
</html>
