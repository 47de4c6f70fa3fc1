using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class _Default : System.Web.UI.Page 
{
    string SQLQuery1 = @"SELECT ID, MenuItem, Shortcut, Session_ID, DocName " +
                     "FROM FW_HierarchyDTL WHERE ISNULL(ParentID, 0) = @ParentID AND " +
                     "Active='Y' ORDER BY OrderBy";

    private SqlConnection FWCon;

    private GridView[] GeneralGV;

	protected void Page_Load(object sender, EventArgs e)
	{
        //To check the login status
        if ((Session["LogeedUser"] + "".Trim()) == "")
        {
            // Nothing is loaded or wired for a visitor who is not signed in.
            this.Visible = false;
            return;
        }

        //Set FrameWork Connection
        FWCon = setConnection();

        //Load Main Menus, then close the connection
        using (FWCon)
            LoadMainMenus();

        //Sign out Click
        lbSignOut.Click += new EventHandler(lbSignOut_Click);

        //Show Signed in Information
        lblWelcome.Text = (Session["LogeedUser"] + "").Trim().Replace(" ", "&nbsp;");
        lblCurrentDate.Text = DateTime.Now.ToString("dd-MMM-yyyy hh:mm");
        lblCompany.Text = (Session["sessionCompany"] + "").Trim().Replace(" ", "&nbsp;");
        lblLocation.Text = (Session["sessionLocation"] + "").Trim().Replace(" ", "&nbsp;");
        lblAccYear.Text = (Session["sessionAccyear"] + "").Trim().Replace(" ", "&nbsp;");

        //Add Script to Clear the highlighted area
        txtSearch.Attributes.Add("onchange", "killHighLight();");
    }

    private void lbSignOut_Click(object sender, EventArgs e)
    {
        // Clears the values the page checks and shows, so the next load hides it.
        Session["LogeedUser"] = null;
        Session["sessionCompany"] = null;
        Session["sessionLocation"] = null;
        Session["sessionAccyear"] = null;
        Response.Redirect("loginform.aspx");
    }

    #region// Menu Controls
    private void LoadMainMenus()
    {
        //Fetch all main menus
        DataSet DS = SetGridDataset(FWCon, SQLQuery1, "0");

        int intCount = DS.Tables[0].Rows.Count;

        //Main Menu Table
        DataTable WDataTable = new DataTable();

        //Set Main Menu Column
        for (int i = 0; i < intCount; i++)
        {
            WDataTable.Columns.Add("");
        }

        //Set Main Menu Row
        DataRow WDataRow = WDataTable.NewRow();

        //Set Main Menu Column Row data
        string[] strRowArr = new string[intCount];

        for (int i = 0; i < intCount; i++)
        {
            strRowArr[i] = DS.Tables[0].Rows[i].ItemArray[1].ToString();
            // Menu ids nest by position, e.g. main 2 gives sub grid "2", its third entry "2.3",
            // and that entry's fourth type "2.3.4".
            LoadSubMenus(DS.Tables[0].Rows[i].ItemArray[0].ToString(), i + 1);
        }
        WDataRow.ItemArray = strRowArr;
        WDataTable.Rows.Add(WDataRow);
        MainRow.Controls.Add(getGridView(WDataTable, false, "0"));
    }

    private void LoadSubMenus(string P_ID, int intID)
    {
        //Fetch all sub menus
        DataSet DS = SetGridDataset(FWCon, SQLQuery1, P_ID);

        int intCount = DS.Tables[0].Rows.Count;
        int intIncrement = 0;
        // A main entry without sub menus gets no sub menu grid.
        if (intCount == 0)
            return;
        //Sub Menu Table
        DataTable WDataTable = new DataTable();

        //Set Sub Menu Column
        for (int i = 0; i < ((intCount * 2) - 1); i++)
        {
            WDataTable.Columns.Add("");
        }

        //Set Sub Menu Row
        DataRow WDataRow = WDataTable.NewRow();

        //Set Sub Menu Column Row data
        string[] strRowArr = new string[((intCount * 2) - 1)];

        for (int i = 0; i < intCount; i++)
        {
            strRowArr[intIncrement] = DS.Tables[0].Rows[i].ItemArray[1].ToString();
            if (i < intCount - 1)
                strRowArr[intIncrement + 1] = "|";

            intIncrement = intIncrement + 2;
            LoadTransType(DS.Tables[0].Rows[i].ItemArray[0].ToString(), intID.ToString() + "." + (i + 1).ToString());
        }
        WDataRow.ItemArray = strRowArr;
        WDataTable.Rows.Add(WDataRow);
        SubRow.Controls.Add(getGridView(WDataTable, false, intID.ToString()));
    }

    private void LoadTransType(string P_ID, string strID)
    {
        //Fetch all transaction types
        DataSet DS = SetGridDataset(FWCon, SQLQuery1, P_ID);

        int intCount = DS.Tables[0].Rows.Count;
        //Transaction Type Table
        DataTable WDataTable = new DataTable();

        //Set Transaction Type Column
        for (int i = 0; i < 2; i++)
        {
            WDataTable.Columns.Add("");
        }

        //Set Transaction Type Column Row data
        string[] strRowArr = new string[2];
        // GeneralGV is replaced for each sub menu, so setGrid must consume it before the next
        // LoadTransType call overwrites it.
        GeneralGV = new GridView[intCount];

        //Row Transaction Type
        for (int i = 0; i < intCount; i++)
        {
            DataRow WDataRow = WDataTable.NewRow();
            strRowArr[0] = DS.Tables[0].Rows[i].ItemArray[1].ToString();
            WDataRow.ItemArray = strRowArr;
            WDataTable.Rows.Add(WDataRow);

            //Row TransType Details
            WDataRow = WDataTable.NewRow();
            WDataTable.Rows.Add(WDataRow);

            //Row Gap
            if (i < intCount - 1)
            {
                WDataRow = WDataTable.NewRow();
                WDataTable.Rows.Add(WDataRow);
            }
            //Load menus from database
            LoadMenus(DS.Tables[0].Rows[i].ItemArray[0].ToString(), strID + "." + (i + 1).ToString());
        }

        //Generate Grid from table
        GridView G1 = getGridView(WDataTable, false, strID);

        //Set the controls to the generated grid
        setGrid(G1);

        //Add to row
        ItemRow.Controls.Add(G1);
    }

    private void setGrid(GridView GV1)
    {
        // Rows repeat as title, item grid, gap (j = 0, 1, 2), and i counts title rows to pick the
        // matching item grid. The last entry has no gap row.
        int i = 0;
        int j = 0;
        //Add particular row
        for (int k = 0; k < GV1.Rows.Count; k++)
        {
            //Set transaction type
            if (j == 0)
            {
                //Row Image Set
                Image WImage = new Image();
                WImage.ImageUrl = "~/Images/ArrowUp.gif";
                WImage.Attributes.Add("style", "Cursor: pointer;");
                GV1.Rows[k].Cells[1].Controls.Add(WImage);

                //Cell Width Set
                GV1.Rows[k].Cells[0].Width = Unit.Percentage(100);
                GV1.Rows[k].Cells[0].CssClass = "NoBorderRightPad";
                // Non-breaking spaces keep multi-word titles on one line.
                GV1.Rows[k].Cells[0].Text = GV1.Rows[k].Cells[0].Text.Trim().Replace(" ", "&nbsp;");
                GV1.Rows[k].Cells[1].CssClass = "NoBorderRightPad";
                GV1.Rows[k].CssClass = "TransTitle";
                // Passes the 1-based row number of the title row. The item grid sits in the row
                // right after it.
                GV1.Rows[k].Cells[1].Attributes.Add("onClick", ("HideMenuItem(this, " + (k + 1).ToString() + ")"));
            }
            //Set Grid
            else if (j == 1)
            {
                GV1.Rows[k].Cells[0].ColumnSpan = 2;
                GV1.Rows[k].Cells[1].Visible = false;
                GV1.Rows[k].Cells[0].Controls.Add(GeneralGV[i]);
                GV1.Rows[k].Cells[0].CssClass = "ItemGridCell";
                i++;
            }
            //Set Gap
            if (j == 2)
            {
                GV1.Rows[k].Cells[0].ColumnSpan = 2;
                GV1.Rows[k].Cells[1].Visible = false;
                GV1.Rows[k].Cells[0].CssClass = "TransGapItem";
                j = 0;
            }
            else j++;
        }
    }

    private void LoadMenus(string P_ID, string strID)
    {
        //Fetch all menu items
        DataSet DS = SetGridDataset(FWCon, SQLQuery1, P_ID);

        //Generate the grid
        int intP = Int32.Parse(strID.Substring(strID.LastIndexOf('.') + 1))-1;
        // The position comes from the last part of the id, so "1.2.3" fills slot 2 of
        // GeneralGV, the array LoadTransType sized for the current sub menu.
        GeneralGV[intP] = getGridView(DS.Tables[0], false, strID);
    }

    #endregion

    #region// Database Functions
    private SqlConnection setConnection()
    {
        SqlConnection Con1 = new SqlConnection();
        Con1.ConnectionString = ConfigurationManager.ConnectionStrings["Conn"].ToString();
        Con1.Open();
        if (Con1.State == System.Data.ConnectionState.Open)
            return Con1;
        else
            return null;
    }
    private DataSet SetGridDataset(SqlConnection Con1, string strQuery, string strParentID)
    {
        if (Con1 == null)
        {
            return null;
        }

        DataSet DS = new DataSet();
        SqlCommand SQL1 = new SqlCommand(strQuery, Con1);
        SQL1.Parameters.AddWithValue("@ParentID", strParentID);
        SqlDataAdapter SQLAdapter1 = new SqlDataAdapter(SQL1);
        SQLAdapter1.Fill(DS);
        // Callers index Tables[0] directly, so anything but exactly one result table surfaces
        // there.
        if (DS.Tables.Count == 1)
            return DS;
        else
            return null;
    }
    #endregion
    #region //Controls

    private GridView getGridView(DataTable dt, Boolean header, string strID)
    {
        GridView grid1 = new GridView();
        grid1.ID = strID;

        //if its an item menu then attach the row builder
        if (strID.Split('.').Length == 3)
        {
            grid1.RowDataBound += new GridViewRowEventHandler(ItemGrid_RowDataBound);
        }
        if (strID.Contains("."))
            grid1.Width = Unit.Percentage(100);

        grid1.DataSource = dt;
        grid1.DataBind();
        if (grid1.HeaderRow != null)
            grid1.HeaderRow.Visible = header;
        grid1.ShowHeader = header;

        grid1.CellPadding = 0;
        grid1.CellSpacing = 0;
        grid1.CssClass = "NoBorder";
        if (strID.Split('.').Length == 3)
        {
            grid1.CellSpacing = 8;
        }

        int intEntry = 1;

        //If the GridView based on Main Menu
        if (strID == "0")
        {
            //Loop to set the Main Menu
            for (int i = 0; i < grid1.Rows[0].Cells.Count; i++)
            {
                //Replace space with html space
                grid1.Rows[0].Cells[i].Text = grid1.Rows[0].Cells[i].Text.Trim().Replace(" ", "&nbsp;");
                // The number passed matches the id of the sub menu grid built for this entry.
                grid1.Rows[0].Cells[i].Attributes.Add("onclick", ("InvokeMenu('" + (i + 1).ToString() + "', this)"));
                grid1.Rows[0].Cells[i].Attributes.Add("onmouseover", ("MOver(this)"));
                grid1.Rows[0].Cells[i].Attributes.Add("onmouseout", ("MOut(this)"));
               
                // The first main entry starts in the selected style, matching the sub menu left
                // visible.
                if (i == 0)
                {
                    grid1.Rows[0].Cells[i].CssClass = "MainMenuDown";
                }
                else
                {
                    grid1.Rows[0].Cells[i].CssClass = "MainMenuUp";
                }

                
            }
        }
        // If the GridView based on Sub Menu
        else if (!strID.Contains("."))
        {
            //Loop to set the Sub Menu
            for (int i = 0; i < grid1.Rows[0].Cells.Count; i++)
            {
                // Even cells hold entries and odd cells hold separators. intEntry numbers entries
                // only, so the third entry of sub menu 2 invokes "2.3".
                if (i % 2 == 0)
                {
                    grid1.Rows[0].Cells[i].Text = grid1.Rows[0].Cells[i].Text.Trim().Replace(" ", "&nbsp;");
                    grid1.Rows[0].Cells[i].Attributes.Add("onclick", ("InvokeMenu('" + strID + "." + intEntry.ToString() + "', this)"));
                    grid1.Rows[0].Cells[i].Attributes.Add("onmouseover", ("MOver(this)"));
                    grid1.Rows[0].Cells[i].Attributes.Add("onmouseout", ("MOut(this)"));
                    if (i == 0)
                        grid1.Rows[0].Cells[i].CssClass = "SubMenuDown";
                    else
                        grid1.Rows[0].Cells[i].CssClass = "SubMenuUp";
                    intEntry++;
                }
                else
                {
                    grid1.Rows[0].Cells[i].CssClass = "MenuSeperator";
                }
            }
        }

        //If its not the main menu or sub menu then hide the grid
        if (strID != "0" && strID != "1" && strID != "1.1" && strID.Split('.').Length != 3)
            grid1.Attributes.Add("style", "display:None");

        return grid1;
    }

    //re-structure the menu grid
    void ItemGrid_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType != DataControlRowType.DataRow)
            return;

        // Only MenuItem stays visible. ID, Shortcut, Session_ID and DocName are hidden after being
        // used.
        e.Row.Cells[0].Visible = false;
        e.Row.Cells[1].CssClass = "TransItem";

        HyperLink WHyperlink = new HyperLink();
        // Empty cells render as "&nbsp;", which is stripped so a blank DocName or Session_ID does
        // not end up in the URL.
        WHyperlink.NavigateUrl = e.Row.Cells[4].Text.Replace("&nbsp;", "").Trim() + "?Session=" + e.Row.Cells[3].Text.Replace("&nbsp;", "").Trim();
        WHyperlink.Text = e.Row.Cells[1].Text.Trim().Replace(" ", "&nbsp;");
        // Opens the page in the frame named IFPages instead of replacing this page.
        WHyperlink.Target = "IFPages";

        e.Row.Cells[1].Text = "";
        e.Row.Cells[1].Controls.Add(WHyperlink);

        e.Row.Cells[2].Visible = false;
        e.Row.Cells[3].Visible = false;
        e.Row.Cells[4].Visible = false;

    }
    #endregion
}
