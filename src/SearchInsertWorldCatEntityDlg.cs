/*
 * Runs a modal search for linked entities that starts from the field XML passed in by the caller
 * and lets the user pick one whose URI becomes ResultingData. On load it restores window size and
 * page size from an INI file and starts a search with no query; the query the service reports back
 * then fills the text box. Each search or page change goes through LoadWorldCatEntities, which
 * builds its request with GetSimpleEntitiesSearchRequestPayload from the shared paging fields,
 * reusing one request object. Error responses show a message and close the dialog, while choosing
 * an entity sets DialogResult to OK and saves the window settings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

using EntitiesUISchema;

using VELTARIXCatalogingAIToolkit;

using Process = System.Diagnostics.Process;

namespace TorraTra
{ 
    public partial class SearchInsertWorldCatEntityDlg : Form
    {
        /// <summary>
        /// Text of the last search run; paging and page-size changes send this, not whatever is in
        /// the text box now.
        /// </summary>
        private string m_activeQuery = string.Empty;
        private const int DEFAULT_PAGE_SIZE = 10;
        /// <summary>
        /// Replaced in Load by the number shown in the selected page-size combo box item.
        /// </summary>
        private int m_nPageSize = DEFAULT_PAGE_SIZE;  // Default page size
        /// <summary>
        /// Recomputed from each response's total match count; it is 0 after a search with no
        /// matches, which disables Next and Last.
        /// </summary>
        private int totalPages = 1;
        private const char ENTITY_LINK_SUBFIELD_CODE = '1'; // subf $1 code

        private const int URI_COLUMN = 1;
        private const int ENTITY_LABEL_COLUMN = 0;

        /// <summary>
        /// Static culture rebuilt in each constructor and used for every resource lookup and as the
        /// UI language sent to the service; an empty language code gives the invariant culture.
        /// </summary>
        private static CultureInfo CI;
        /// <summary>
        /// Window size and page size index are read from and written to the Options section of this
        /// INI file.
        /// </summary>
        private readonly string _optionsFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\OCLC\Connex\TorraTra.ini";
        /// <summary>
        /// Created in Load, so every message lookup depends on Load having run.
        /// </summary>
        static ResourceManager m_DialogResourceMgr;
        /// <summary>
        /// The Closing handler cancels while this is false; it turns true when a load finishes or
        /// CloseDialog runs.
        /// </summary>
        private bool m_bCanClose;
        /// <summary>
        /// Turns true after the first load finishes; until then the page-size handler ignores
        /// changes, and the payload builder leaves the query alone.
        /// </summary>
        private bool m_isInitialized;
        /// <summary>
        /// Zero-based page number; the request offset is this times the page size.
        /// </summary>
        private int currentPageIndex;

        private string _selectedField = string.Empty;     // Use '_' naming to distinguish the value from function _
        private string _resultingData = string.Empty;
        private string _sessionID = string.Empty;       // from 'connex' session
        private string _instCode = string.Empty;
        private string _instNum = string.Empty;

        /// <summary>
        /// Created on first use and reused for every later request, so a query copied onto it from
        /// the first response stays for later pages.
        /// </summary>
        private EntitiesUISchema.simpleEntitiesSearchRequest m_simpleSearchRequest;
        /// <summary>
        /// Row now selected in the grid, or null; DoSelectEntity reads its URI.
        /// </summary>
        private LinkedEntity m_selectedEntity;

        /// <summary>
        /// Set by the caller before ShowDialog and sent base64-encoded with each request; an empty
        /// value keeps DoSelectEntity from producing a result.
        /// </summary>
        public string SelectedField
        {
            get => _selectedField;
            set => _selectedField = value;
        }
        /// <summary>
        /// Set only when an entity is chosen, as 'ß1 ' followed by its URI; the caller reads it
        /// after an OK result.
        /// </summary>
        public string ResultingData
        {
            get => _resultingData;
            set => _resultingData = value;
        }
        /// <summary>
        /// SessionID, InstCode and InstNum go into the authentication data of every request;
        /// InstNum is parsed to an integer there.
        /// </summary>
        public string SessionID
        {
            get => _sessionID;
            set => _sessionID = value;
        }
        public string InstCode
        {
            get => _instCode;
            set => _instCode = value;
        }
        public string InstNum
        {
            get => _instNum;
            set => _instNum = value;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public SearchInsertWorldCatEntityDlg()
        {
            // The shared language must already be set by the caller, since the culture chosen here
            // is used for the whole life of the dialog.
            CI = new CultureInfo(Interface.GetLangCode());
            InitializeComponent();
        }

        #region Form Events
        private void SearchInsertWorldCatEntityDlg_Load(Object sender, EventArgs e)
        {
            m_DialogResourceMgr = new ResourceManager("TorraTra.DialogStrings", Assembly.GetExecutingAssembly());

            // Read window size from options
            int height = -1;
            int width = -1;
            string tmp = string.Empty;
            // tmp is reused for each read, and TryParse leaves 0 when the text is not a number.
            _ = IniReader.Read("Options", "height", "-1", ref tmp, _optionsFile);
            _ = Int32.TryParse(tmp, out height);
            _ = IniReader.Read("Options", "width", "-1", ref tmp, _optionsFile);
            _ = Int32.TryParse(tmp, out width);

            // The saved size is used only when both values are zero or more, so the -1 defaults
            // keep the designer size.
            if ((height > -1) && (width > -1))
            {
                Size = new System.Drawing.Size(width, height);
                CenterToParent();
            }

            // Read preferred page size from options
            int pageSizeIndex = 0;
            _ = IniReader.Read("Options", "pagesizeindex", "0", ref tmp, _optionsFile);
            _ = Int32.TryParse(tmp, out pageSizeIndex);

            // An index outside the combo box's item range falls back to the first item.
            if (pageSizeIndex < 0 || pageSizeIndex >= PageSizeComboBox.Items.Count)
            {
                pageSizeIndex = 0;
            }

            // Setting SelectedIndex raises SelectedIndexChanged, which does nothing yet because
            // m_isInitialized is still false.
            PageSizeComboBox.SelectedIndex = pageSizeIndex;
            _ = int.TryParse(PageSizeComboBox.Items[PageSizeComboBox.SelectedIndex].ToString(), out m_nPageSize);

            // The task is not awaited, so Load returns while the first search runs; until that
            // search ends the Closing handler refuses to close the window.
            LoadWorldCatEntities();     // Initially load from the user options page size index (or 10 by default)
        }

        private void SearchEntityTermsTextBox_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text also enables the button, but the click and Enter handlers
            // ignore it after trimming.
            SearchButton.Enabled = (!string.IsNullOrEmpty(SearchEntityTermsTextBox.Text));
        }

        private void ResetButton_Click(Object sender, EventArgs e)
        {
            SearchEntityTermsTextBox.Text = string.Empty;
            m_activeQuery = string.Empty;
            SearchEntityTermsTextBox.Focus();
            ResetControls();
        }

        /// <summary>
        /// Puts the grid, result label and paging back into the no-results state without calling
        /// the service.
        /// </summary>
        private void ResetControls()
        {
            EntitiesDataGridView.DataSource = new List<LinkedEntity>();
            SearchResultLabel.Text = m_DialogResourceMgr.GetString("EntityNoResults", CI);
            currentPageIndex = 0;            
            totalPages = 1;
            TogglePaginationButtonStates();
        }

        private void EntitiesDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            SelectEntityButton.Enabled = (EntitiesDataGridView.SelectedRows.Count > 0);
            // DataBoundItem is the LinkedEntity behind the row because the grid's DataSource is a
            // list of them.
            m_selectedEntity = EntitiesDataGridView.SelectedRows.Count > 0 ? EntitiesDataGridView.SelectedRows[0].DataBoundItem as LinkedEntity : null;
        }

        private void EntitiesDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Column 1 is the URI column in the designer's order of label, URI and
                // description, so reordering the columns breaks this lookup.
                string uri = EntitiesDataGridView[URI_COLUMN, e.RowIndex].Value?.ToString();
                if (e.ColumnIndex == ENTITY_LABEL_COLUMN && IsWebPageUri(uri))
                {
                    // Click on Entity title, open external entity page
                    Process.Start(uri);
                }
            }
        }

        /// <summary>
        /// Accepts only absolute http or https URIs; a relative path or a file URI returns false,
        /// so clicking such a row's label does nothing.
        /// </summary>
        private static bool IsWebPageUri(string uri)
        {
            return !string.IsNullOrEmpty(uri)
                && Uri.TryCreate(uri, UriKind.Absolute, out Uri parsed)
                && (parsed.Scheme == Uri.UriSchemeHttp || parsed.Scheme == Uri.UriSchemeHttps);
        }

        private void EntitiesDataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Select entity URI on double click, and exit the dialog
            if (e.RowIndex >= 0)
            {
                // A double-click on the header row has index -1 and is ignored.
                DoSelectEntity();
            }
        }

        /// <summary>
        /// Acts only after the first load. A new size restarts at page 0 and searches again only
        /// when a query exists; otherwise the next search uses the new size.
        /// </summary>
        private void PageSizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_isInitialized)
            {
                ComboBox pageSizeComboBox = sender as ComboBox;
                int pageSize = 0;
                _ =  int.TryParse(pageSizeComboBox.Items[pageSizeComboBox.SelectedIndex].ToString(), out pageSize);
                if (pageSize != m_nPageSize)
                {
                    _ =  int.TryParse(pageSizeComboBox.Items[pageSizeComboBox.SelectedIndex].ToString(), out m_nPageSize);
                    currentPageIndex = 0;
                    if (!string.IsNullOrEmpty(m_activeQuery))
                    {
                        LoadWorldCatEntities();
                    }
                }
            }
        }

        #endregion Form Events

        /// <summary>
        /// Handles the WorldCat Entity Search
        /// </summary>
#pragma warning disable VSTHRD200 // "Async" postfix removed so it doesn't conflict with other .NET async entries
        async Task LoadWorldCatEntities()
#pragma warning restore VSTHRD200 // Use "Async" suffix for async methods
        {
            // Sends one search request and shows the result, or shows a message and closes the
            // dialog on failure. The request is built before the await, so it carries the page
            // index and size current when the call began.
            EntitiesUISchema.simpleEntitiesSearchRequest simpleEntitiesSearchRequestPayload = GetSimpleEntitiesSearchRequestPayload();
            string entitiesBaseURIOverride = string.Empty;
            _ = IniReader.Read("Options", "_baseURIOverride", "", ref entitiesBaseURIOverride, _optionsFile);

            Cursor = Cursors.WaitCursor;
            // The await hands control back to the message loop, so other handlers can run, and
            // start another load, before this one ends.
            EntitiesUISchema.simpleEntitiesSearchResponse searchResult = await HostUI.SearchLinkedEntities(simpleEntitiesSearchRequestPayload, entitiesBaseURIOverride);
            Cursor = Cursors.Default;

            int startIndex = 0;
            int endIndex = 0;

            string entityType = string.Empty;
            List<LinkedEntity> linkedEntities = new List<LinkedEntity>();

            if (searchResult == null)
            {
                // Unexpected error, no search results
                string errorMsg = m_DialogResourceMgr.GetString(EntitiesUISchema.statusCode.SYSTEMERROR.ToString(), CI);
                System.Windows.Forms.MessageBox.Show(this, errorMsg, "VELTARIX Entities", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Closing without saving leaves the window settings file unchanged; the code after
                // the if chain still runs once this returns.
                CloseDialog(false);
            }
            else if (searchResult.entitiesError != null && searchResult.entitiesError.Any())
            {
                // Linked entities error, possibly service error or configuration (i.e. bad credentials) problem
                EntitiesUISchema.entitiesError responseError = searchResult.entitiesError.FirstOrDefault();
                // Messages are tried in order: the first error's displayable text, the resource
                // named by that error's status code when it is marked as specified, the resource
                // for the response's status code, and finally the system-error resource.
                string resultMsg = m_DialogResourceMgr.GetString(searchResult.statusCode.ToString(), CI);
                if (responseError != null)
                {
                    resultMsg = responseError?.displayableMessage?.text;
                    // Attempt to find status code from "key" (i.e. DatabaseIsDown, see DialogStrings.en-US.resx)
                    if (string.IsNullOrEmpty(resultMsg) && responseError.statusCodeSpecified )
                    {
                        resultMsg = m_DialogResourceMgr.GetString(responseError.statusCode.ToString(), CI);
                    }
                }
                // Assign default status code error message if null or empty
                if (string.IsNullOrEmpty(resultMsg))
                {
                    resultMsg = m_DialogResourceMgr.GetString(searchResult.statusCode.ToString(), CI);
                }
                // Assign default error message if null or empty (should not happen)
                if (string.IsNullOrEmpty(resultMsg))
                {
                    resultMsg = m_DialogResourceMgr.GetString(EntitiesUISchema.statusCode.SYSTEMERROR.ToString(), CI);
                }

                System.Windows.Forms.MessageBox.Show(this, resultMsg, "VELTARIX Entities", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                CloseDialog(false);
            }
            else if (searchResult.statusCode != statusCode.OK)
            {
                // Service answered with a non-OK status code
                string resultMsg = m_DialogResourceMgr.GetString(searchResult.statusCode.ToString(), CI);
                // Assign default error message if null or empty (should not happen)
                if (string.IsNullOrEmpty(resultMsg))
                {
                    resultMsg = m_DialogResourceMgr.GetString(EntitiesUISchema.statusCode.SYSTEMERROR.ToString(), CI);
                }

                System.Windows.Forms.MessageBox.Show(this, resultMsg, "VELTARIX Entities", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                CloseDialog(false);
            }
            else
            {
                // OK Response
                if (searchResult.entityType != null)
                {
                    // Several entity types are shown together, joined by EntityTypeStringFor.
                    entityType = EntityTypeStringFor(searchResult);
                }

                // Transform simple search result to LinkedEntity list
                if (searchResult.entityListData != null && searchResult.entityListData.briefEntry != null)
                {
                    // Each brief entry becomes one grid row with its label, description and URI.
                    linkedEntities.AddRange(
                        searchResult.entityListData.briefEntry.Select(p => new LinkedEntity 
                        { 
                            Name = p.label, 
                            Description = p.description, 
                            URI = p.uri 
                        }));

                    if (searchResult.entityListData.hitCount > 0)
                    {
                        EntitiesDataGridView.Focus();
                    }
                }
            }

            // Update result label and set text box to the active query so that the query string can be modified
            if (searchResult != null)
            {
                // Rounds up: 23 matches at 10 per page give 23 / 10 = 2 with 3 left over, so 3
                // pages; 0 matches give 0 pages.
                totalPages = searchResult.totalMatches / m_nPageSize;   // default is 10
                if (searchResult.totalMatches % m_nPageSize > 0)
                {
                    totalPages++;
                }
                // On page index 2 with 10 per page and 23 matches, rows 21 to 30 are shown as 21
                // to 23, because the end is capped at the match count.
                startIndex = currentPageIndex * m_nPageSize + 1;
                endIndex = (currentPageIndex + 1) * m_nPageSize;
                if (endIndex > searchResult.totalMatches)
                {
                    endIndex = searchResult.totalMatches;
                }
            }

            this.Cursor = Cursors.Default;

            // The continuation after the await already runs on the UI thread; the form's own
            // Invoke keeps the grid and label updates there.
            Invoke((Action)(() =>
            {
                EntityLabel.Text = entityType;
                EntitiesDataGridView.DataSource = linkedEntities;

                if (linkedEntities.Count > 0)
                {
                    // Rows exist only when the response was not null, so totalMatches can be read
                    // here.
                    SearchResultLabel.Text = string.Format(m_DialogResourceMgr.GetString("EntityResultsXofX", CI), startIndex, endIndex, searchResult.totalMatches);
                }
                else
                {
                    SearchResultLabel.Text = m_DialogResourceMgr.GetString("EntityNoResults", CI);
                }

                // Only while the text box is empty, as on the first load, does the query reported
                // by the service go into the text box, m_activeQuery and the request; later loads
                // keep what the user typed.
                if (searchResult != null && string.IsNullOrEmpty(SearchEntityTermsTextBox.Text))
                {
                    m_activeQuery = searchResult.activeQuery;
                    SearchEntityTermsTextBox.Text = m_activeQuery;
                    m_simpleSearchRequest.activeQuery = m_activeQuery;
                }

                // Both flags are set after every load, including one that ended in an error and
                // already closed the dialog.
                m_bCanClose = true;
                m_isInitialized = true;

                TogglePaginationButtonStates();

                return;
            }));
        }

        /// <summary>
        /// Joins the display forms of the entity types with ', ', so types 'A' and 'B' give 'A, B';
        /// a null response or type list gives an empty string.
        /// </summary>
        private static string EntityTypeStringFor(EntitiesUISchema.simpleEntitiesSearchResponse searchResult)
        {
            if (searchResult == null || searchResult.entityType == null) return "";
            return String.Join(", ", searchResult.entityType.Select(i => i.displayForm));
        }

        /// <summary>
        /// Fills the shared request with authentication data, query, paging and the encoded field,
        /// then returns that same object.
        /// </summary>
        private EntitiesUISchema.simpleEntitiesSearchRequest GetSimpleEntitiesSearchRequestPayload()
        {
            if (m_simpleSearchRequest == null)
            {
                m_simpleSearchRequest = new EntitiesUISchema.simpleEntitiesSearchRequest();
            }

            // A non-numeric or empty InstNum parses to 0, and institutionNumberSpecified is then
            // false so the number is marked as not given.
            Int32.TryParse(InstNum, out int nInstNum);
            var entityAuthData = new EntitiesUISchema.entityAuthenticationData
            {
                sessionId = SessionID,
                institutionCode = InstCode,
                institutionNumber = nInstNum,
                institutionNumberSpecified = nInstNum != 0
                
            };
            
            // After the first load, a request query that differs from the text box is replaced by
            // m_activeQuery, the last searched text, so editing the box without searching does not
            // change what paging sends. Before the first load the query is not assigned here.
            if (m_isInitialized && string.Compare(m_simpleSearchRequest.activeQuery, SearchEntityTermsTextBox.Text, StringComparison.InvariantCulture) != 0)
            {
                m_simpleSearchRequest.activeQuery = m_activeQuery;
            }
            m_simpleSearchRequest.offsetSpecified = true;
            // Page index 2 with 25 per page gives offset 50.
            m_simpleSearchRequest.offset = currentPageIndex * m_nPageSize;
            m_simpleSearchRequest.pageSizeSpecified = true;
            m_simpleSearchRequest.pageSize = m_nPageSize;
            m_simpleSearchRequest.clientSourceData = new EntitiesUISchema.clientSourceData
            {
                entityAuthenticationData = entityAuthData,
                base64EncodedFieldXml = Convert.ToBase64String(Encoding.UTF8.GetBytes(SelectedField)),
                uiLanguage = CI.Name
            };

            return m_simpleSearchRequest;
        }

        #region Paging Buttons
        private void FirstPageButton_Click(object sender, EventArgs e)
        {
            if (currentPageIndex > 0)
            {
                currentPageIndex = 0;
                LoadWorldCatEntities();
            }
            // Buttons are updated at once from the new index and the old page count; the finished
            // load updates them again with the new count.
            TogglePaginationButtonStates();
        }

        private void PreviousPageButton_Click(object sender, EventArgs e)
        {
            if (currentPageIndex > 0)
            {
                currentPageIndex--;
                LoadWorldCatEntities();
            }
            TogglePaginationButtonStates();
        }

        private void NextPageButton_Click(object sender, EventArgs e)
        {
            if (currentPageIndex + 1 < totalPages)
            {
                // The guard above keeps the incremented index below totalPages, so the cap never
                // applies: index 1 of 3 pages becomes 2.
                currentPageIndex = (++currentPageIndex >= totalPages) ? totalPages : currentPageIndex;
                LoadWorldCatEntities();
            }
            TogglePaginationButtonStates();
        }

        private void LastPageButton_Click(object sender, EventArgs e)
        {
            if (currentPageIndex + 1 < totalPages)
            {
                // The last page is totalPages - 1 because the index is zero-based.
                currentPageIndex = totalPages - 1;
                LoadWorldCatEntities();
            }
            TogglePaginationButtonStates();
        }
        #endregion Paging Buttons

        #region General Button Handlers

        /// <summary>
        /// First and Previous need a page before the current one; Next and Last need a page after
        /// it, so both are off when there is one page or none.
        /// </summary>
        void TogglePaginationButtonStates()
        {
            FirstPageButton.Enabled = PreviousPageButton.Enabled = (currentPageIndex > 0);
            LastPageButton.Enabled = NextPageButton.Enabled = (currentPageIndex + 1 < totalPages);
        }

        /// <summary>
        /// Every new search starts at page 0 with a single page assumed until the response gives
        /// the real count.
        /// </summary>
        private void DoSearchEntity()
        {
            m_activeQuery = SearchEntityTermsTextBox.Text.Trim();

            currentPageIndex = 0;
            totalPages = 1;
            TogglePaginationButtonStates();

            LoadWorldCatEntities();
        }

        /// <summary>
        /// Search WorldCat entity
        /// </summary>
        /// <param name="sender">Message sender</param>
        /// <param name="e">Mouse click event</param>
        private void SearchInsertWorldCatEntity_Click(object sender, EventArgs e)
        {
            // Whitespace-only text is ignored even though the button is enabled for it.
            if (!string.IsNullOrEmpty(SearchEntityTermsTextBox.Text.Trim()))
            {
                DoSearchEntity();
            }
        }

        private void SearchEntityTermsTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // SuppressKeyPress stops Enter from going on as a key press once it has been
                // handled here.
                e.SuppressKeyPress = true;
                if (!string.IsNullOrEmpty(SearchEntityTermsTextBox.Text.Trim()))
                {
                    DoSearchEntity();
                }
            }
        }

        #region Entity Selection Buttons
        /// <summary>
        /// Without a field or a selected row the dialog still closes and saves settings, but
        /// DialogResult is not set to OK, so the caller gets no result.
        /// </summary>
        private void DoSelectEntity()
        {
            if (!string.IsNullOrEmpty(SelectedField) && m_selectedEntity != null)
            {
                // The letter ß has code 223, the value AlaFontToUnicode maps to the subfield
                // delimiter, so in the raw line this text is joined to it opens a new subfield
                // with code 1.
                ResultingData = $"ß{ENTITY_LINK_SUBFIELD_CODE} {m_selectedEntity.URI}";
                DialogResult = DialogResult.OK;
            }
            CloseDialog(true);
        }

        private void SelectWorldCatEntity_Click(object sender, EventArgs e)
        {
            DoSelectEntity();
        }
        #endregion Entity Selection Buttons

        #endregion General Button Handlers

        private void SearchInsertWorldCatEntityDlg_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!m_bCanClose)
            {
                // Keeps the window open until the first load has finished or CloseDialog has run.
                e.Cancel = true;
            }
        }

        private void SearchEntityTermsTextBox_Enter(object sender, EventArgs e)
        {
            SearchEntityTermsTextBox.SelectAll();
        }

        private void EntitiesDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    // Enter selects and closes even with no row selected, in which case no result
                    // is returned.
                    DoSelectEntity();
                    return;
                case Keys.PageUp:
                    PageUp_KeyHandler();
                    return;
                case Keys.PageDown:
                    PageDown_KeyHandler();
                    return;
            }
        }

        /// <summary>
        /// The first press moves the selection to the top row; a press while the top row is already
        /// selected loads the previous page. Nothing happens unless Previous is enabled.
        /// </summary>
        private void PageUp_KeyHandler()
        {
            if (PreviousPageButton.Enabled)
            {   // Select first row on current page, else move to previous page
                if (currentPageIndex > 0)
                {
                    if (EntitiesDataGridView.Enabled && !EntitiesDataGridView.Rows[0].Selected)
                    {
                        EntitiesDataGridView.Rows[0].Selected = true;
                    }
                    else
                    {
                        currentPageIndex--;
                        LoadWorldCatEntities();
                    }
                }
                TogglePaginationButtonStates();
            }
        }

        /// <summary>
        /// Mirrors PageUp_KeyHandler: the first press selects the last row shown, and a press while
        /// it is already selected loads the next page.
        /// </summary>
        private void PageDown_KeyHandler()
        {
            if (NextPageButton.Enabled)
            {   // Select last row on current page, else move to next page
                if (currentPageIndex + 1 < totalPages)
                {
                    int currentPageSize = EntitiesDataGridView.RowCount;
                    if (EntitiesDataGridView.Enabled && !EntitiesDataGridView.Rows[currentPageSize-1].Selected)
                    {
                        EntitiesDataGridView.Rows[currentPageSize-1].Selected = true;
                    }
                    else
                    {
                        // As with the Next button, the guard keeps the incremented index below
                        // totalPages, so the cap never applies.
                        currentPageIndex = (++currentPageIndex >= totalPages) ? totalPages : currentPageIndex;
                        LoadWorldCatEntities();
                    }
                }
                TogglePaginationButtonStates();
            }
        }

        private void CloseDialog(bool Save)
        {
            // Set first so the Closing handler lets this close go through.
            m_bCanClose = true;
            if (Save)
            {
                SaveSettings();
            }
            Close();
        }

        /// <summary>
        /// Writes the three values that Load reads back on the next opening.
        /// </summary>
        private void SaveSettings()
        {
            this.Cursor = Cursors.WaitCursor;

            _ =  IniReader.Write("Options", "height", Size.Height.ToString(), _optionsFile);
            _ =  IniReader.Write("Options", "width", Size.Width.ToString(), _optionsFile);
            _ =  IniReader.Write("Options", "pagesizeindex", PageSizeComboBox.SelectedIndex.ToString(), _optionsFile);

            this.Cursor = Cursors.Default;
        }

        private void IDCANCEL_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Grid row for a linked entity with Name, Description and URI
        /// </summary>
        private class LinkedEntity
        {
            /// <summary>
            /// Name, Description and URI are copied from each brief entry of the response in
            /// LoadWorldCatEntities.
            /// </summary>
            public string Name { get; set; }
            public string Description { get; set; }
            public string URI { get; set; }
        }
    }
}
