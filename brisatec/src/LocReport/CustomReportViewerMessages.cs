/*
 * Holds the user-facing texts for a Microsoft Report Viewer control in a replaceable object. The
 * constructor reads all 48 strings from another implementation of the viewer's message interface
 * into private fields. Each public property then returns or replaces one of those fields. A caller
 * can start from an existing message set, change only the texts it wants to localize, and hand
 * this object to the viewer. No state is shared beyond the fields of a single instance.
 */
namespace LocReport {
   /// <summary>
   /// Implements the report viewer's message interface with one backing field per member. The
   /// viewer reads its texts only through these properties, so any value stored here is the one it
   /// receives.
   /// </summary>
   public class CustomReportViewerMessages : Microsoft.Reporting.WinForms.IReportViewerMessages {
      /// <summary>
      /// These fields start as null and stay null unless the constructor's source is non-null or a
      /// setter assigns them. The 48 fields, the 48 assignments in InitializeMessages and the 48
      /// properties follow the same alphabetical order, so a new interface member needs an entry in
      /// all three places.
      /// </summary>
      private string backButtonToolTip = null;
      private string backMenuItemText = null;
      private string changeCredentialsText = null;
      private string currentPageTextBoxToolTip = null;
      private string documentMapButtonToolTip = null;
      private string documentMapMenuItemText = null;
      private string exportButtonToolTip = null;
      private string exportMenuItemText = null;
      private string falseValueText = null;
      private string findButtonText = null;
      private string findButtonToolTip = null;
      private string findNextButtonText = null;
      private string findNextButtonToolTip = null;
      private string firstPageButtonToolTip = null;
      private string lastPageButtonToolTip = null;
      private string nextPageButtonToolTip = null;
      private string noMoreMatches = null;
      private string nullCheckBoxText = null;
      private string nullCheckBoxToolTip = null;
      private string nullValueText = null;
      private string pageOf = null;
      private string pageSetupButtonToolTip = null;
      private string pageSetupMenuItemText = null;
      private string parameterAreaButtonToolTip = null;
      private string passwordPrompt = null;
      private string previousPageButtonToolTip = null;
      private string printButtonToolTip = null;
      private string printLayoutButtonToolTip = null;
      private string printLayoutMenuItemText = null;
      private string printMenuItemText = null;
      private string progressText = null;
      private string refreshButtonToolTip = null;
      private string refreshMenuItemText = null;
      private string searchTextBoxToolTip = null;
      private string selectAll = null;
      private string selectAValue = null;
      private string stopButtonToolTip = null;
      private string stopMenuItemText = null;
      private string textNotFound = null;
      private string totalPagesToolTip = null;
      private string trueValueText = null;
      private string userNamePrompt = null;
      private string viewReportButtonText = null;
      private string viewReportButtonToolTip = null;
      private string zoomControlToolTip = null;
      private string zoomMenuItemText = null;
      private string zoomToPageWidth = null;
      private string zoomToWholePage = null;

      /// <summary>
      /// Accepts null, which yields an instance whose properties all return null until they are set
      /// one by one. Passing an existing message set, such as the one the viewer already uses, lets
      /// this instance start with those texts and override only some of them.
      /// </summary>
      public CustomReportViewerMessages(Microsoft.Reporting.WinForms.IReportViewerMessages reportViewerMessages) {
         InitializeMessages(reportViewerMessages);
      }

      /// <summary>
      /// Copies the values once, at construction. A later change to a property on the source object
      /// is not seen here, and a change made here does not reach the source. This method is private
      /// and called only from the constructor, so it never runs a second time over values a caller
      /// has already set.
      /// </summary>
      private void InitializeMessages(Microsoft.Reporting.WinForms.IReportViewerMessages reportViewerMessages) {
         // The guard keeps a null source from raising a NullReferenceException on the first
         // property read. In that case every field keeps its null initializer.
         if (reportViewerMessages != null) {
            // Each line reads one property of the source and stores the string it returns. A null
            // returned by the source is stored as null, with no fallback text.
            backButtonToolTip = reportViewerMessages.BackButtonToolTip;
            backMenuItemText = reportViewerMessages.BackMenuItemText;
            changeCredentialsText = reportViewerMessages.ChangeCredentialsText;
            currentPageTextBoxToolTip = reportViewerMessages.CurrentPageTextBoxToolTip;
            documentMapButtonToolTip = reportViewerMessages.DocumentMapButtonToolTip;
            documentMapMenuItemText = reportViewerMessages.DocumentMapMenuItemText;
            exportButtonToolTip = reportViewerMessages.ExportButtonToolTip;
            exportMenuItemText = reportViewerMessages.ExportMenuItemText;
            falseValueText = reportViewerMessages.FalseValueText;
            findButtonText = reportViewerMessages.FindButtonText;
            findButtonToolTip = reportViewerMessages.FindButtonToolTip;
            findNextButtonText = reportViewerMessages.FindNextButtonText;
            findNextButtonToolTip = reportViewerMessages.FindNextButtonToolTip;
            firstPageButtonToolTip = reportViewerMessages.FirstPageButtonToolTip;
            lastPageButtonToolTip = reportViewerMessages.LastPageButtonToolTip;
            nextPageButtonToolTip = reportViewerMessages.NextPageButtonToolTip;
            noMoreMatches = reportViewerMessages.NoMoreMatches;
            nullCheckBoxText = reportViewerMessages.NullCheckBoxText;
            nullCheckBoxToolTip = reportViewerMessages.NullCheckBoxToolTip;
            nullValueText = reportViewerMessages.NullValueText;
            pageOf = reportViewerMessages.PageOf;
            pageSetupButtonToolTip = reportViewerMessages.PageSetupButtonToolTip;
            pageSetupMenuItemText = reportViewerMessages.PageSetupMenuItemText;
            parameterAreaButtonToolTip = reportViewerMessages.ParameterAreaButtonToolTip;
            // The password and user name prompts are copied like any other text. Nothing in this
            // class checks or changes their content.
            passwordPrompt = reportViewerMessages.PasswordPrompt;
            previousPageButtonToolTip = reportViewerMessages.PreviousPageButtonToolTip;
            printButtonToolTip = reportViewerMessages.PrintButtonToolTip;
            printLayoutButtonToolTip = reportViewerMessages.PrintLayoutButtonToolTip;
            printLayoutMenuItemText = reportViewerMessages.PrintLayoutMenuItemText;
            printMenuItemText = reportViewerMessages.PrintMenuItemText;
            progressText = reportViewerMessages.ProgressText;
            refreshButtonToolTip = reportViewerMessages.RefreshButtonToolTip;
            refreshMenuItemText = reportViewerMessages.RefreshMenuItemText;
            searchTextBoxToolTip = reportViewerMessages.SearchTextBoxToolTip;
            selectAll = reportViewerMessages.SelectAll;
            selectAValue = reportViewerMessages.SelectAValue;
            stopButtonToolTip = reportViewerMessages.StopButtonToolTip;
            stopMenuItemText = reportViewerMessages.StopMenuItemText;
            textNotFound = reportViewerMessages.TextNotFound;
            totalPagesToolTip = reportViewerMessages.TotalPagesToolTip;
            trueValueText = reportViewerMessages.TrueValueText;
            // Read in the same pass as the other 47 strings. An exception thrown by a source
            // getter ends construction, and no instance is returned to the caller.
            userNamePrompt = reportViewerMessages.UserNamePrompt;
            viewReportButtonText = reportViewerMessages.ViewReportButtonText;
            viewReportButtonToolTip = reportViewerMessages.ViewReportButtonToolTip;
            zoomControlToolTip = reportViewerMessages.ZoomControlToolTip;
            zoomMenuItemText = reportViewerMessages.ZoomMenuItemText;
            zoomToPageWidth = reportViewerMessages.ZoomToPageWidth;
            // This is the last of the 48 copies. A member added to the interface needs its
            // assignment here, or it keeps its null initializer even when a source is given.
            zoomToWholePage = reportViewerMessages.ZoomToWholePage;
         }
      }

      /// <summary>
      /// The pattern is the same for all 48 properties: the getter returns the field and the setter
      /// stores the value with no check. Null or an empty string is accepted and passed on to the
      /// viewer as it is.
      /// </summary>
      public string BackButtonToolTip {
         get { return backButtonToolTip; }
         set { backButtonToolTip = value; }
      }

      public string BackMenuItemText {
         get { return backMenuItemText; }
         set { backMenuItemText = value; }
      }

      public string ChangeCredentialsText {
         get { return changeCredentialsText; }
         set { changeCredentialsText = value; }
      }

      public string CurrentPageTextBoxToolTip {
         get { return currentPageTextBoxToolTip; }
         set { currentPageTextBoxToolTip = value; }
      }

      public string DocumentMapButtonToolTip {
         get { return documentMapButtonToolTip; }
         set { documentMapButtonToolTip = value; }
      }

      public string DocumentMapMenuItemText {
         get { return documentMapMenuItemText; }
         set { documentMapMenuItemText = value; }
      }

      public string ExportButtonToolTip {
         get { return exportButtonToolTip; }
         set { exportButtonToolTip = value; }
      }

      public string ExportMenuItemText {
         get { return exportMenuItemText; }
         set { exportMenuItemText = value; }
      }

      /// <summary>
      /// FalseValueText and TrueValueText are independent fields. Setting one does not change the
      /// other, so a localized pair needs both setters called.
      /// </summary>
      public string FalseValueText {
         get { return falseValueText; }
         set { falseValueText = value; }
      }

      public string FindButtonText {
         get { return findButtonText; }
         set { findButtonText = value; }
      }

      public string FindButtonToolTip {
         get { return findButtonToolTip; }
         set { findButtonToolTip = value; }
      }

      public string FindNextButtonText {
         get { return findNextButtonText; }
         set { findNextButtonText = value; }
      }

      public string FindNextButtonToolTip {
         get { return findNextButtonToolTip; }
         set { findNextButtonToolTip = value; }
      }

      public string FirstPageButtonToolTip {
         get { return firstPageButtonToolTip; }
         set { firstPageButtonToolTip = value; }
      }

      public string LastPageButtonToolTip {
         get { return lastPageButtonToolTip; }
         set { lastPageButtonToolTip = value; }
      }

      public string NextPageButtonToolTip {
         get { return nextPageButtonToolTip; }
         set { nextPageButtonToolTip = value; }
      }

      /// <summary>
      /// NoMoreMatches and TextNotFound are separate strings, so changing one leaves the other with
      /// its copied or null value.
      /// </summary>
      public string NoMoreMatches {
         get { return noMoreMatches; }
         set { noMoreMatches = value; }
      }

      public string NullCheckBoxText {
         get { return nullCheckBoxText; }
         set { nullCheckBoxText = value; }
      }

      public string NullCheckBoxToolTip {
         get { return nullCheckBoxToolTip; }
         set { nullCheckBoxToolTip = value; }
      }

      public string NullValueText {
         get { return nullValueText; }
         set { nullValueText = value; }
      }

      /// <summary>
      /// PageOf is stored as a plain string. This class does no formatting with page numbers, so
      /// any text placed around the numbers comes from whoever reads the property.
      /// </summary>
      public string PageOf {
         get { return pageOf; }
         set { pageOf = value; }
      }

      public string PageSetupButtonToolTip {
         get { return pageSetupButtonToolTip; }
         set { pageSetupButtonToolTip = value; }
      }

      public string PageSetupMenuItemText {
         get { return pageSetupMenuItemText; }
         set { pageSetupMenuItemText = value; }
      }

      public string ParameterAreaButtonToolTip {
         get { return parameterAreaButtonToolTip; }
         set { parameterAreaButtonToolTip = value; }
      }

      /// <summary>
      /// A value set here replaces the one copied from the source. A second set overwrites the
      /// first, with no record of earlier values kept.
      /// </summary>
      public string PasswordPrompt {
         get { return passwordPrompt; }
         set { passwordPrompt = value; }
      }

      public string PreviousPageButtonToolTip {
         get { return previousPageButtonToolTip; }
         set { previousPageButtonToolTip = value; }
      }

      public string PrintButtonToolTip {
         get { return printButtonToolTip; }
         set { printButtonToolTip = value; }
      }

      public string PrintLayoutButtonToolTip {
         get { return printLayoutButtonToolTip; }
         set { printLayoutButtonToolTip = value; }
      }

      public string PrintLayoutMenuItemText {
         get { return printLayoutMenuItemText; }
         set { printLayoutMenuItemText = value; }
      }

      public string PrintMenuItemText {
         get { return printMenuItemText; }
         set { printMenuItemText = value; }
      }

      public string ProgressText {
         get { return progressText; }
         set { progressText = value; }
      }

      public string RefreshButtonToolTip {
         get { return refreshButtonToolTip; }
         set { refreshButtonToolTip = value; }
      }

      public string RefreshMenuItemText {
         get { return refreshMenuItemText; }
         set { refreshMenuItemText = value; }
      }

      public string SearchTextBoxToolTip {
         get { return searchTextBoxToolTip; }
         set { searchTextBoxToolTip = value; }
      }

      /// <summary>
      /// SelectAll and SelectAValue are distinct members even though their names are close. Setting
      /// the wrong one leaves the other unchanged.
      /// </summary>
      public string SelectAll {
         get { return selectAll; }
         set { selectAll = value; }
      }

      public string SelectAValue {
         get { return selectAValue; }
         set { selectAValue = value; }
      }

      public string StopButtonToolTip {
         get { return stopButtonToolTip; }
         set { stopButtonToolTip = value; }
      }

      public string StopMenuItemText {
         get { return stopMenuItemText; }
         set { stopMenuItemText = value; }
      }

      public string TextNotFound {
         get { return textNotFound; }
         set { textNotFound = value; }
      }

      public string TotalPagesToolTip {
         get { return totalPagesToolTip; }
         set { totalPagesToolTip = value; }
      }

      public string TrueValueText {
         get { return trueValueText; }
         set { trueValueText = value; }
      }

      public string UserNamePrompt {
         get { return userNamePrompt; }
         set { userNamePrompt = value; }
      }

      /// <summary>
      /// ViewReportButtonText and ViewReportButtonToolTip are separate values. A localized button
      /// label does not update its tooltip.
      /// </summary>
      public string ViewReportButtonText {
         get { return viewReportButtonText; }
         set { viewReportButtonText = value; }
      }

      public string ViewReportButtonToolTip {
         get { return viewReportButtonToolTip; }
         set { viewReportButtonToolTip = value; }
      }

      public string ZoomControlToolTip {
         get { return zoomControlToolTip; }
         set { zoomControlToolTip = value; }
      }

      public string ZoomMenuItemText {
         get { return zoomMenuItemText; }
         set { zoomMenuItemText = value; }
      }

      public string ZoomToPageWidth {
         get { return zoomToPageWidth; }
         set { zoomToPageWidth = value; }
      }

      /// <summary>
      /// ZoomToWholePage ends the member list. Like every other property, it can be reassigned at
      /// any time after construction, and the getter returns the latest stored value.
      /// </summary>
      public string ZoomToWholePage {
         get { return zoomToWholePage; }
         set { zoomToWholePage = value; }
      }
   }
}
