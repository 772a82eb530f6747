/*
 * Holds the report designer's toolbar and menu commands, grouped into nested static classes for
 * clipboard and undo/redo, font, main menu, alignment, borders and text format. Each command
 * receives the ElledorDesignerControl it acts on, and none of these classes keeps any state of its
 * own. Most editing commands follow one order. They first save an undo snapshot with
 * UndoRedoSaveAsync, then change the current page or its selected components. Many then refresh
 * the toolbar style state with GetStyleFromComponents, and all redraw through ElledorUpdater or
 * the page visual. Dialog-based commands put the designer and the selection into the window's Tag
 * and apply the result in a Closed handler, only when DialogResult is true.
 */
#region Using

using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Imaging;
using System.Threading.Tasks;
using Windows.UI;
using Windows.ApplicationModel.DataTransfer;
using Stimulsoft.Report.Design.RT.TextFormats;
using Stimulsoft.Base.Services;
using Stimulsoft.Report.Design.RT.Editors;
using Stimulsoft.Report.Design.RT.Visuals;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Components.TextFormats;

#endregion

namespace Stimulsoft.Report.Design.RT
{
	/// <summary>
	/// Serves only as a container. Every command gets the designer as an argument, so several
	/// designers can use these actions side by side.
	/// </summary>
	internal static class ElledorActions
	{
        #region Class.EditingActions
        /// <summary>
        /// Clipboard commands plus undo and redo. Copied components travel through the system
        /// clipboard as text from ElledorGroup.ToString with the tag "ElledorReport Clipboard".
        /// Paste reads that text back with the same tag, so the tag must stay identical in all
        /// three places.
        /// </summary>
        public static class Clipboard
        {
            #region Methods.Static
            /// <summary>
            /// Inserts the contents of the clipboard into the current page.
            /// </summary>
            public async static Task InvokePasteAsync(ElledorDesignerControl designer)
            {
                // Any failure, including clipboard access or insertion, is shown through
                // ElledorExceptionProvider and not rethrown, so the returned task completes
                // normally.
                try
                {
                    string text;

                    #region Get Text from the Clipboard
                    // Text stays null when the clipboard holds no plain-text format, for example
                    // only an image. That makes the whole paste do nothing below.
                    text = null;

                    // GetContent returns a read-only view of the current system clipboard.
                    // Contains checks for the plain-text format before GetTextAsync is awaited.
                    DataPackageView dataPackageView = Windows.ApplicationModel.DataTransfer.Clipboard.GetContent();
                    if (dataPackageView.Contains(StandardDataFormats.Text))
                    {
                        text = await dataPackageView.GetTextAsync();
                    }
                    #endregion

                    // A null or empty clipboard string takes no undo snapshot and leaves the page
                    // and the selection untouched.
                    if (!string.IsNullOrEmpty(text))
                    {
                        // Switches the designer to its select tool before anything is inserted.
                        designer.SelectToolService.Activate();
                        // The snapshot is taken before insertion, so one undo restores the page as
                        // it was without the pasted items.
                        await designer.UndoRedoSaveAsync();

                        // Doubles as a flag. If it is still null after the XML attempt, the same
                        // text is pasted as a plain text component.
                        object insertedObject = null;

                        #region Try to insert from xml
                        // Only text beginning with "<?xml" is tried as a serialized group. Text
                        // such as "Hello" goes straight to the plain text branch.
                        if (text.StartsWith("<?xml"))
                        {
                            // A failure while parsing or inserting the group is swallowed here, so
                            // insertedObject stays null. The raw XML string is then pasted as the
                            // content of a new text component instead.
                            try
                            {
                                // Uses the same clipboard tag that Cut and Copy write. A result
                                // that is not an ElledorGroup makes the cast throw, which lands in
                                // the empty catch.
                                ElledorGroup group = (ElledorGroup)ElledorGroup.CreateFromString(text, "ElledorReport Clipboard");
                                ElledorInsertionComponents.InsertGroups(designer, group, false);
                                insertedObject = group;
                            }
                            catch
                            {
                            }
                        }
                        #endregion

                        #region Insert as simple string
                        // Plain text fallback: builds one ElledorText whose content is the
                        // clipboard string.
                        if (insertedObject == null)
                        {
                            // The page's unit is needed to turn the component's default rectangle
                            // into page coordinates.
                            var currentPage = designer.Report.GetCurrentPage();
                            var unit = currentPage.Unit;

                            // Clears the page selection so that only the new text component is
                            // selected when it is added and passed to Insert.
                            currentPage.ResetSelection();
                            ElledorText newText = new ElledorText();
                            newText.Text.Value = text;
                            insertedObject = newText;
                            // DefaultClientRectangle is passed through ConvertFromHInches into the
                            // page's unit. Only its width and height are kept below.
                            var rect = unit.ConvertFromHInches(newText.DefaultClientRectangle);
                            // The new component is placed at the page origin (0, 0) with the
                            // converted default size.
                            newText.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0, 0, rect.Width, rect.Height);
                            // Adds the component to the page and selects it before
                            // ElledorInsertionComponents.Insert is called.
                            currentPage.Components.Add(newText);
                            newText.Select();
                            ElledorInsertionComponents.Insert(designer, true);
                        }
                        #endregion

                        // Redraws the page, then makes the pasted object the designer selection.
                        // This is either the whole group or the single text component.
                        ElledorUpdater.RenderPageContent(designer);
                        designer.SelectedObjects = new object[] { insertedObject };
                        designer.Refresh();
                    }

                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            /// <summary>
            /// Moves the selected components to the clipboard.
            /// </summary>
            public async static Task InvokeCutAsync(ElledorDesignerControl designer)
            {
                // Errors are shown through ElledorExceptionProvider. Whether the clipboard was
                // already written depends on the step that failed.
                try
                {
                    // Unlike Copy, Cut changes the page, so an undo snapshot is saved before
                    // anything is removed.
                    await designer.UndoRedoSaveAsync();

                    // Serialization here is identical to InvokeCopy. Paste only treats the text as
                    // components if it begins with "<?xml".
                    var group = ElledorGroup.GetGroupFromPage(designer.Report.GetCurrentPage());

                    DataPackage dataPackage = new DataPackage();
                    dataPackage.SetText(group.ToString("ElledorReport Clipboard"));
                    Windows.ApplicationModel.DataTransfer.Clipboard.SetContent(dataPackage);

                    var currentPage = designer.Report.GetCurrentPage();
                    // Removes the selected components, then selects the page itself so the
                    // designer selection falls back to the page.
                    currentPage.RemoveAllSelected();
                    currentPage.Select();

                    // Redraws through the current page view's PageVisual directly, as
                    // InvokeDeleteAsync also does, rather than through ElledorUpdater.
                    var pageVisual = designer.CurrentPageViewControl.PageVisual;
                    pageVisual.RenderPageContent();

                    designer.SelectedObjects = new object[] { currentPage };
                    designer.Refresh();
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            /// <summary>
            /// Copies the selected components to the clipboard.
            /// </summary>
            public static void InvokeCopy(ElledorDesignerControl designer)
            {
                // Leaves the page unchanged, so it is synchronous and saves no undo snapshot.
                try
                {
                    var group = ElledorGroup.GetGroupFromPage(designer.Report.GetCurrentPage());
                    DataPackage dataPackage = new DataPackage();
                    dataPackage.SetText(group.ToString("ElledorReport Clipboard"));
                    Windows.ApplicationModel.DataTransfer.Clipboard.SetContent(dataPackage);
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            /// <summary>
            /// Removes the selected components from the current page.
            /// </summary>
            public async static Task InvokeDeleteAsync(ElledorDesignerControl designer)
            {
                try
                {
                    // The page reference is taken before the snapshot is awaited. Removal then
                    // acts on that same page object.
                    var currentPage = designer.Report.GetCurrentPage();
                    await designer.UndoRedoSaveAsync();

                    currentPage.RemoveAllSelected();
                    // Once the selected components are gone, RemoveIncorrectLinesFromContainer
                    // runs over the page's remaining components.
                    ElledorCrossLinePrimitiveHelper.RemoveIncorrectLinesFromContainer(currentPage.Components);

                    // Pushes the new selection state to the property grid before the page is
                    // redrawn and the page is made the selected object.
                    designer.AddSelectedToPropertyGrid();

                    var pageVisual = designer.CurrentPageViewControl.PageVisual;
                    pageVisual.RenderPageContent();

                    designer.SelectedObjects = new object[] { currentPage };
                    designer.Refresh();
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            /// <summary>
            /// Undoes the last change of the report.
            /// </summary>
            public static async Task InvokeUndoAsync(ElledorDesignerControl designer)
            {
                // The refresh lock is raised while pages are replaced. It is lowered both at the
                // end and in the catch block, so a failed undo does not leave the designer with
                // refresh locked.
                try
                {
                    designer.LockRefreshDesigner = true;

                    // The entry's CurrentPage selects the restore mode. A value of -1 means the
                    // snapshot holds the whole report; any other value is the index of the single
                    // page to replace.
                    var undo = await designer.UndoRedo.Undo();
                    if (undo.CurrentPage == -1)
                    {
                        // Whole-report restore. The pages are cleared first, and then
                        // CreateObjectFromURAsync deserializes the snapshot into designer.Report
                        // itself.
                        designer.Report.Pages.Clear();

                        // IsSerializing stays true only while the snapshot is loaded. The finally
                        // block resets it even when deserialization throws.
                        designer.Report.IsSerializing = true;
                        try
                        {
                            var obj = await ElledorUndoRedo.CreateObjectFromURAsync(undo, designer.Report) as ElledorReport;
                        }
                        finally
                        {
                            designer.Report.IsSerializing = false;
                        }
                    }
                    else
                    {
                        // Single-page restore. A blank ElledorPage is filled from the snapshot and
                        // then replaces the page at that index. For CurrentPage 2 this means
                        // Pages[2] becomes the new object.
                        var page = new ElledorPage();

                        designer.Report.IsSerializing = true;
                        try
                        {
                            var obj = (ElledorPage)await ElledorUndoRedo.CreateObjectFromURAsync(undo, page);
                            // The page is attached to the designer's report before it is put into
                            // the Pages collection.
                            obj.Report = designer.Report;
                            designer.Report.Pages[undo.CurrentPage] = obj;
                        }
                        finally
                        {
                            designer.Report.IsSerializing = false;
                        }
                    }

                    // BuildReport rebuilds the pages panel around CurrentDesignerPage. The lock is
                    // lowered before Refresh so that the refresh is not suppressed.
                    designer.PagesPanelService.BuildReport(designer.CurrentDesignerPage);
                    designer.LockRefreshDesigner = false;
                    designer.AddSelectedToPropertyGrid();
                    designer.Refresh();
                }
                catch (System.Exception e)
                {
                    designer.LockRefreshDesigner = false;
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            /// <summary>
            /// Redoes the last undone change of the report.
            /// </summary>
            public static async Task InvokeRedoAsync(ElledorDesignerControl designer)
            {
                try
                {
                    // Mirrors InvokeUndoAsync but applies the entry from Redo. It uses the same -1
                    // whole-report rule, the same IsSerializing guard and the same lock reset on
                    // failure.
                    designer.LockRefreshDesigner = true;

                    var redo = await designer.UndoRedo.Redo();                    
                    // CurrentPage -1 again means a whole-report snapshot. Otherwise it is the
                    // index of the page being replaced.
                    if (redo.CurrentPage == -1)
                    {
                        designer.Report.Pages.Clear();

                        designer.Report.IsSerializing = true;
                        try
                        {
                            var obj = await ElledorUndoRedo.CreateObjectFromURAsync(redo, designer.Report) as ElledorReport;
                        }
                        finally
                        {
                            designer.Report.IsSerializing = false;
                        }
                    }
                    else
                    {
                        var page = new ElledorPage();

                        designer.Report.IsSerializing = true;
                        try
                        {
                            // The redo page is deserialized into a fresh ElledorPage, attached to
                            // the report and then stored at the recorded index.
                            var obj = (ElledorPage)await ElledorUndoRedo.CreateObjectFromURAsync(redo, page);
                            obj.Report = designer.Report;
                            designer.Report.Pages[redo.CurrentPage] = obj;
                        }
                        finally
                        {
                            designer.Report.IsSerializing = false;
                        }
                    }

                    designer.PagesPanelService.BuildReport(designer.CurrentDesignerPage);
                    designer.LockRefreshDesigner = false;
                    designer.AddSelectedToPropertyGrid();
                    designer.Refresh();
                }
                catch (System.Exception e)
                {
                    designer.LockRefreshDesigner = false;
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }
            #endregion
        }
        #endregion

        #region Class.Font
        /// <summary>
        /// Every font command goes through SetFont. SetFont builds one System.Drawing.Font and uses
        /// flags to tell the page which parts of it to apply, so unrelated attributes of the
        /// selection keep their values.
        /// </summary>
        public static class Font
        {
            #region Methods.Static
            /// <summary>
            /// Only the family flag is set. SetFont turns the size of 0 into 1, but that size is
            /// never applied because setSize is false.
            /// </summary>
            public async static Task InvokeFontNameAsync(ElledorDesignerControl designer, string fontName)
            {
                try
                {
                    await designer.UndoRedoSaveAsync();
                    SetFont(designer, true, false, false, false, false, false, fontName, 0, false, false, false);
                    designer.GetStyleFromComponents(ElledorStyleElements.Font);
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }
            
            /// <summary>
            /// Only the size flag is set. The null name becomes "Arial" inside SetFont, but the
            /// family is not applied because setFontFamily is false.
            /// </summary>
            public async static Task InvokeFontSizeAsync(ElledorDesignerControl designer, float fontSize)
            {
                try
                {
                    await designer.UndoRedoSaveAsync();
                    SetFont(designer, false, true, false, false, false, false, null, fontSize, false, false, false);
                    designer.GetStyleFromComponents(ElledorStyleElements.Font);
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            /// <summary>
            /// The set* flags choose which attributes the page applies, and fontName, fontSize and
            /// the value* arguments supply them. Strikeout has a flag but no value argument, so the
            /// built font itself never carries strikeout.
            /// </summary>
            private static void SetFont(ElledorDesignerControl designer,
                bool setFontFamily, bool setSize, bool setStyleBold, bool setStyleItalic,
                bool setStyleUnderline, bool setStyleStrikeout, string fontName, float fontSize,
                bool valueOfBold, bool valueOfItalic, bool valueOfUnderline)
            {
                // Builds the style bit by bit from Regular. For example, bold and underline give
                // Bold | Underline.
                System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Regular;
                if (valueOfBold) fontStyle |= System.Drawing.FontStyle.Bold;
                if (valueOfItalic) fontStyle |= System.Drawing.FontStyle.Italic;
                if (valueOfUnderline) fontStyle |= System.Drawing.FontStyle.Underline;

                // Replaces a null name or zero size with placeholders so the Font constructor gets
                // usable arguments. InvokeBoldAsync, for example, passes null and 0, which
                // produces Arial 1 with Bold, and only setStyleBold is true.
                if (string.IsNullOrEmpty(fontName)) fontName = "Arial";
                if (fontSize == 0f) fontSize = 1f;

                var newFont = new System.Drawing.Font(fontName, fontSize, fontStyle);

                // Applies the font to the current page's selection according to the flags. The
                // three trailing true arguments are passed unchanged on every call.
                designer.Report.GetCurrentPage().SetFont(newFont, setFontFamily, setSize, 
                    setStyleBold, setStyleItalic, setStyleUnderline, setStyleStrikeout, 
                    true, true, true);

                // Redraws the selected components after their font has changed.
                ElledorUpdater.UpdateVisualSelectedComponent(designer);
            }

            /// <summary>
            /// A value of true adds Bold to the built font and false leaves it Regular. Because
            /// setStyleBold is true, the selection is set to that state either way.
            /// </summary>
            public async static Task InvokeBoldAsync(ElledorDesignerControl designer, bool value)
            {
                try
                {
                    await designer.UndoRedoSaveAsync();
                    // Only the bold flag is set, so name, size and the other styles of the
                    // selection are not touched.
                    SetFont(designer, false, false, true, false, false, false, null, 0, value, false, false);
                    designer.GetStyleFromComponents(ElledorStyleElements.Font);

                    ElledorUpdater.UpdateVisualSelectedComponent(designer);
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            /// <summary>
            /// Same pattern as InvokeBoldAsync, with only the italic flag and value set.
            /// </summary>
            public async static Task InvokeItalicAsync(ElledorDesignerControl designer, bool value)
            {
                try
                {
                    await designer.UndoRedoSaveAsync();
                    SetFont(designer, false, false, false, true, false, false, null, 0, false, value, false);
                    designer.GetStyleFromComponents(ElledorStyleElements.Font);

                    ElledorUpdater.UpdateVisualSelectedComponent(designer);
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            /// <summary>
            /// Same pattern as InvokeBoldAsync, with only the underline flag and value set.
            /// </summary>
            public async static Task InvokeUnderlineAsync(ElledorDesignerControl designer, bool value)
            {
                try
                {
                    await designer.UndoRedoSaveAsync();
                    SetFont(designer, false, false, false, false, true, false, null, 0, false, false, value);
                    designer.GetStyleFromComponents(ElledorStyleElements.Font);

                    ElledorUpdater.UpdateVisualSelectedComponent(designer);
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            /// <summary>
            /// Wraps the picked color in a solid brush and applies it as the text brush of the
            /// current page's selection.
            /// </summary>
            public async static Task InvokeTextBrushAsync(ElledorDesignerControl designer, Color textColor)
            {
                try
                {
                    await designer.UndoRedoSaveAsync();
                    designer.Report.GetCurrentPage().SetTextBrush(new Stimulsoft.Base.Drawing.ElledorSolidBrush (textColor));

                    designer.GetStyleFromComponents(ElledorStyleElements.TextBrush);
                    ElledorUpdater.UpdateVisualSelectedComponent(designer);
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            /// <summary>
            /// Clears the contents of the current page's selection after an undo snapshot. No
            /// toolbar style state is refreshed here.
            /// </summary>
            public async static Task InvokeClearContentsAsync(ElledorDesignerControl designer)
            {
                try
                {
                    await designer.UndoRedoSaveAsync();
                    designer.Report.GetCurrentPage().ClearContents();

                    ElledorUpdater.UpdateVisualSelectedComponent(designer);
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            /// <summary>
            /// Opens the font dialog seeded with the current page's font. Show returns at once, so
            /// the result is applied later in FontDialogWindowClosed, which finds the designer
            /// through Tag.
            /// </summary>
            public static void InvokeFont(ElledorDesignerControl designer)
            {
                var dialog = new ElledorFontDialogWindow
                {
                    FontValue = (System.Drawing.Font)designer.Report.GetCurrentPage().GetFont(),
                    Tag = designer
                };
                dialog.Closed += new System.EventHandler(FontDialogWindowClosed);
                dialog.Show();
            }

            /// <summary>
            /// Does nothing unless the dialog was confirmed. Otherwise it applies the whole chosen
            /// font through the one-argument SetFont and redraws.
            /// </summary>
            private static void FontDialogWindowClosed(object sender, System.EventArgs e)
            {
                var dialog = (ElledorFontDialogWindow)sender;
                if (!dialog.DialogResult) return;

                var designer = (ElledorDesignerControl)dialog.Tag;

                designer.Report.GetCurrentPage().SetFont(dialog.FontValue);
                ElledorUpdater.UpdateVisualSelectedComponent(designer);
            }
            #endregion
        }
        #endregion

        #region Class.MainMenu
        /// <summary>
        /// Report-level commands: new, save as, open, close, and registering a report object with
        /// the designer.
        /// </summary>
        public static class MainMenu
        {
            #region Methods.Static
            /// <summary>
            /// Installs a report in the designer. It resets page positions, selects the first page,
            /// links the report back to the designer and clears undo history. The refresh lock is
            /// lowered in the catch block as well, so a failure does not leave it raised.
            /// </summary>
            public static void InvokeRegNewReport(ElledorDesignerControl designer, ElledorReport report)
            {
                try
                {
                    designer.LockRefreshDesigner = true;
                    // Both the outgoing and the incoming report are set back to their first page
                    // before the switch.
                    if (designer.Report != null) designer.Report.CurrentPage = 0;
                    report.CurrentPage = 0;

                    // When a different report was already loaded, the incoming report's data
                    // sources, databases, relations, variables and restrictions are cleared. When
                    // there was no report, or the same report is registered again, the dictionary
                    // is kept.
                    if ((designer.Report != null) && (designer.Report != report))
                    {
                        report.Dictionary.DataSources.Clear();
                        report.Dictionary.Databases.Clear();
                        report.Dictionary.Relations.Clear();
                        report.Dictionary.Variables.Clear();
                        report.Dictionary.Restrictions.Clear();
                    }

                    designer.Report = report;
                    designer.Report.ResetSelection();
                    // Selects Pages[0], so the report must contain at least one page or an
                    // exception reaches the catch below.
                    designer.Report.Pages[0].Select();
                    designer.Report.Designer = designer;
                    // Undo history is cleared, so an undo cannot restore pages from the previous
                    // report.
                    if (designer.UndoRedo != null) designer.UndoRedo.Clear();

                    // Unlocks before Refresh so that the refresh actually runs, then fills the
                    // property grid with the new selection.
                    designer.LockRefreshDesigner = false;
                    designer.Refresh();
                    designer.AddSelectedToPropertyGrid();
                }
                catch (System.Exception e)
                {
                    designer.LockRefreshDesigner = false;
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            /// <summary>
            /// Continues only when ElledorTestReportSave.StartAsync returns false. A true result
            /// leaves the current report in place, which is the same convention InvokeCloseAsync
            /// uses.
            /// </summary>
            public async static Task InvokeReportNewBlankAsync(ElledorDesignerControl designer)
            {
                try
                {
                    var result = await ElledorTestReportSave.StartAsync(designer);
                    if (!result)
                    {
                        // The flag is raised just for the switch to a fresh ElledorReport.
                        // InvokeRegNewReport catches its own exceptions, so the reset below still
                        // runs when registration fails.
                        designer.dontAskSaveReportInDesigner = true;
                        var report = new ElledorReport();
                        InvokeRegNewReport(designer, report);
                        designer.dontAskSaveReportInDesigner = false;
                    }
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            /// <summary>
            /// Returns the save dialog's result. It also returns false when an exception was caught
            /// and shown.
            /// </summary>
            public async static Task<bool> InvokeReportSaveAsAsync(ElledorDesignerControl designer)
            {
                try
                {
                    return await ElledorReportSaveDialog.SaveReportAsync(designer);                    
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
                return false;
            }

            /// <summary>
            /// Delegates to ElledorReportOpenDialog.OpenReportTask and only adds exception display
            /// around it.
            /// </summary>
            public async static Task InvokeReportOpenAsync(ElledorDesignerControl designer)
            {
                try
                {
                    await ElledorReportOpenDialog.OpenReportTask(designer);
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            /// <summary>
            /// Uses the same StartAsync check as a new blank report. A false result removes the
            /// report from the designer by setting it to null.
            /// </summary>
            public async static Task InvokeCloseAsync(ElledorDesignerControl designer)
            {
                try
                {
                    var result = await ElledorTestReportSave.StartAsync(designer);
                    if (!result) designer.Report = null;
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }
            #endregion
        }
        #endregion

        #region class ContentAlignment
        /// <summary>
        /// Alignment and word-wrap commands for the current page's selection. Each one saves an
        /// undo snapshot, sets one value and redraws the selected components.
        /// </summary>
        public static class ContentAlignment
        {
            #region Methods.Static
            /// <summary>
            /// Top, middle and bottom only set the vertical alignment. Middle maps to
            /// ElledorVertAlignment.Center.
            /// </summary>
            public async static Task InvokeAlignTopAsync(ElledorDesignerControl designer)
            {
                try
                {
                    await designer.UndoRedoSaveAsync();
                    designer.Report.GetCurrentPage().SetVertAlign(Stimulsoft.Base.Drawing.ElledorVertAlignment.Top);
                    ElledorUpdater.UpdateVisualSelectedComponent(designer);
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            public async static Task InvokeAlignMiddleAsync(ElledorDesignerControl designer)
            {
                try
                {
                    await designer.UndoRedoSaveAsync();
                    designer.Report.GetCurrentPage().SetVertAlign(Stimulsoft.Base.Drawing.ElledorVertAlignment.Center);
                    ElledorUpdater.UpdateVisualSelectedComponent(designer);
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            public async static Task InvokeAlignBottomAsync(ElledorDesignerControl designer)
            {
                try
                {
                    await designer.UndoRedoSaveAsync();
                    designer.Report.GetCurrentPage().SetVertAlign(Stimulsoft.Base.Drawing.ElledorVertAlignment.Bottom);
                    ElledorUpdater.UpdateVisualSelectedComponent(designer);
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            /// <summary>
            /// Also refreshes the toolbar's word-wrap state from the components, which the
            /// alignment commands do not do.
            /// </summary>
            public async static Task InvokeWordWrapAsync(ElledorDesignerControl designer, bool wordWrap)
            {
                try
                {
                    await designer.UndoRedoSaveAsync();
                    designer.Report.GetCurrentPage().SetWordWrap(wordWrap);
                    designer.GetStyleFromComponents(ElledorStyleElements.WordWrap);
                    ElledorUpdater.UpdateVisualSelectedComponent(designer);
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            /// <summary>
            /// Left, center and right set both the text horizontal alignment and the component
            /// horizontal alignment to matching values.
            /// </summary>
            public async static Task InvokeAlignLeftAsync(ElledorDesignerControl designer)
            {
                try
                {
                    await designer.UndoRedoSaveAsync();
                    designer.Report.GetCurrentPage().SetTextHorAlign(Stimulsoft.Base.Drawing.ElledorTextHorAlignment.Left);
                    designer.Report.GetCurrentPage().SetHorAlign(Stimulsoft.Base.Drawing.ElledorHorAlignment.Left);
                    ElledorUpdater.UpdateVisualSelectedComponent(designer);
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            public async static Task InvokeAlignCenterAsync(ElledorDesignerControl designer)
            {
                try
                {
                    await designer.UndoRedoSaveAsync();
                    designer.Report.GetCurrentPage().SetTextHorAlign(Stimulsoft.Base.Drawing.ElledorTextHorAlignment.Center);
                    designer.Report.GetCurrentPage().SetHorAlign(Stimulsoft.Base.Drawing.ElledorHorAlignment.Center);
                    ElledorUpdater.UpdateVisualSelectedComponent(designer);
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            public async static Task InvokeAlignRightAsync(ElledorDesignerControl designer)
            {
                try
                {
                    await designer.UndoRedoSaveAsync();
                    designer.Report.GetCurrentPage().SetTextHorAlign(Stimulsoft.Base.Drawing.ElledorTextHorAlignment.Right);
                    designer.Report.GetCurrentPage().SetHorAlign(Stimulsoft.Base.Drawing.ElledorHorAlignment.Right);
                    ElledorUpdater.UpdateVisualSelectedComponent(designer);
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            /// <summary>
            /// Width sets only the text horizontal alignment. The component horizontal alignment
            /// keeps its previous value.
            /// </summary>
            public async static Task InvokeAlignWidthAsync(ElledorDesignerControl designer)
            {
                try
                {
                    await designer.UndoRedoSaveAsync();
                    designer.Report.GetCurrentPage().SetTextHorAlign(Stimulsoft.Base.Drawing.ElledorTextHorAlignment.Width);
                    ElledorUpdater.UpdateVisualSelectedComponent(designer);
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }
            #endregion
        }
        #endregion

        #region Class.Border
        /// <summary>
        /// Border side, color, style and fill commands. The side changes go through SetBorder;
        /// color and style loop over the same set of components directly.
        /// </summary>
        public static class Borders
        {
            #region Methods.Static
            /// <summary>
            /// The value argument is ignored for All and None inside SetBorder, so true here has no
            /// effect beyond being passed along.
            /// </summary>
            public async static Task InvokeBorderAllAsync(ElledorDesignerControl designer)
            {
                try
                {
                    await designer.UndoRedoSaveAsync();
                    SetBorder(designer, Stimulsoft.Base.Drawing.ElledorBorderSides.All, true);
                    designer.GetStyleFromComponents(ElledorStyleElements.Border);

                    ElledorUpdater.UpdateVisualSelectedComponent(designer);
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            public async static Task InvokeBorderNoneAsync(ElledorDesignerControl designer)
            {
                try
                {
                    await designer.UndoRedoSaveAsync();
                    SetBorder(designer, Stimulsoft.Base.Drawing.ElledorBorderSides.None, false);
                    designer.GetStyleFromComponents(ElledorStyleElements.Border);

                    ElledorUpdater.UpdateVisualSelectedComponent(designer);
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            /// <summary>
            /// Top, left, bottom and right toggle one side. True adds it to the existing sides and
            /// false removes it.
            /// </summary>
            public async static Task InvokeBorderTopAsync(ElledorDesignerControl designer, bool value)
            {
                try
                {
                    await designer.UndoRedoSaveAsync();
                    SetBorder(designer, Stimulsoft.Base.Drawing.ElledorBorderSides.Top, value);
                    designer.GetStyleFromComponents(ElledorStyleElements.Border);

                    ElledorUpdater.UpdateVisualSelectedComponent(designer);
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            public async static Task InvokeBorderLeftAsync(ElledorDesignerControl designer, bool value)
            {
                try
                {
                    await designer.UndoRedoSaveAsync();
                    SetBorder(designer, Stimulsoft.Base.Drawing.ElledorBorderSides.Left, value);
                    designer.GetStyleFromComponents(ElledorStyleElements.Border);

                    ElledorUpdater.UpdateVisualSelectedComponent(designer);
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            public async static Task InvokeBorderBottomAsync(ElledorDesignerControl designer, bool value)
            {
                try
                {
                    await designer.UndoRedoSaveAsync();
                    SetBorder(designer, Stimulsoft.Base.Drawing.ElledorBorderSides.Bottom, value);
                    designer.GetStyleFromComponents(ElledorStyleElements.Border);

                    ElledorUpdater.UpdateVisualSelectedComponent(designer);
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            public async static Task InvokeBorderRightAsync(ElledorDesignerControl designer, bool value)
            {
                try
                {
                    await designer.UndoRedoSaveAsync();
                    SetBorder(designer, Stimulsoft.Base.Drawing.ElledorBorderSides.Right, value);
                    designer.GetStyleFromComponents(ElledorStyleElements.Border);

                    ElledorUpdater.UpdateVisualSelectedComponent(designer);
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            /// <summary>
            /// Works on the selected components of the current page, plus the page itself when it
            /// is selected. Components that do not implement IElledorBorder are skipped.
            /// </summary>
            private static void SetBorder(ElledorDesignerControl designer, Stimulsoft.Base.Drawing.ElledorBorderSides side, bool value)
            {
                var components = designer.SelectedComponentsOnPage;
                var page = designer.Report.GetCurrentPage();

                // Adds the page to the collection returned by SelectedComponentsOnPage so a
                // selected page gets the same border change.
                if (page.IsSelected) components.Add(page);

                foreach (ElledorComponent comp in components)
                {
                    var comp2 = comp as Stimulsoft.Report.Components.IElledorBorder;
                    if (comp2 == null) continue;

                    // All and None overwrite Side completely, whatever sides were set before.
                    if (side == Stimulsoft.Base.Drawing.ElledorBorderSides.All)
                    {
                        comp2.Border.Side = Stimulsoft.Base.Drawing.ElledorBorderSides.All;
                    }
                    else if (side == Stimulsoft.Base.Drawing.ElledorBorderSides.None)
                    {
                        comp2.Border.Side = Stimulsoft.Base.Drawing.ElledorBorderSides.None;
                    }
                    else
                    {
                        // Side is combined as flags. For example, Top | Left with side Left and
                        // value false gives Top, and Top with side Bottom and value true gives Top
                        // | Bottom.
                        if (value)
                            comp2.Border.Side = comp2.Border.Side | side;
                        else
                            comp2.Border.Side = comp2.Border.Side & ~side;
                    }
                }
            }

            /// <summary>
            /// Opens the border editor seeded with the border of the first selected component that
            /// has one. If no selected component has a border, nothing opens; the undo snapshot has
            /// already been saved by then.
            /// </summary>
            public async static Task InvokeBordersDialogAsync(ElledorDesignerControl designer)
            {
                await designer.UndoRedoSaveAsync();

                var components = designer.GetSelected();
                ElledorComponent comp = null;
                foreach (ElledorComponent component in components)
                {
                    if (!(component is Stimulsoft.Report.Components.IElledorBorder))
                        continue;

                    comp = component;
                    break;
                }
                if (comp == null) return;

                var dialog = new ElledorBorderEditorWindow(((Stimulsoft.Report.Components.IElledorBorder)comp).Border);
                // Tag carries the designer and the whole selection so the Closed handler can apply
                // the edited border to every bordered component in it.
                dialog.Tag = new object[] { designer, components };
                dialog.Closed += new System.EventHandler(BorderEditorWindowClosed);
                dialog.Show();
            }

            /// <summary>
            /// Applies only on confirmation. Each bordered component in the stored selection gets
            /// its own Clone of dialog.Border, so no two components are handed the same instance.
            /// </summary>
            private static void BorderEditorWindowClosed(object sender, System.EventArgs e)
            {
                var dialog = (ElledorBorderEditorWindow)sender;
                if (!dialog.DialogResult)
                {
                    return;
                }

                object[] tags = (object[])dialog.Tag;
                var designer = (ElledorDesignerControl)tags[0];

                // The stored selection must be an ElledorComponentsCollection for this cast to
                // succeed.
                foreach (ElledorComponent comp in (ElledorComponentsCollection)tags[1])
                {
                    var item = comp as Stimulsoft.Report.Components.IElledorBorder;
                    if (item != null)
                    {
                        item.Border = dialog.Border.Clone() as Stimulsoft.Base.Drawing.ElledorBorder;
                    }
                }
                ElledorUpdater.UpdateVisualSelectedComponent(designer);
            }

            /// <summary>
            /// Builds a solid fill brush from the picked color and applies it to the current page's
            /// selection.
            /// </summary>
            public async static Task InvokeFillBrushAsync(ElledorDesignerControl designer, Color fillColor)
            {
                try
                {
                    await designer.UndoRedoSaveAsync();
                    // After the brush is applied, a selected page is redrawn through
                    // UpdateOnlyPage. Any other selection is redrawn through
                    // UpdateVisualSelectedComponent.
                    designer.Report.GetCurrentPage().SetBrush(new Stimulsoft.Base.Drawing.ElledorSolidBrush(fillColor));
                    designer.GetStyleFromComponents(ElledorStyleElements.Brush);

                    //Fix Update visual selected
                    if (designer.SelectedObject is ElledorPage)
                        ElledorUpdater.UpdateOnlyPage(designer);
                    else
                        ElledorUpdater.UpdateVisualSelectedComponent(designer);
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            /// <summary>
            /// Sets only the border color, on the same set as SetBorder uses: the selected
            /// components plus the page when it is selected. The sides and style are left
            /// unchanged.
            /// </summary>
            public async static Task InvokeBorderColorAsync(ElledorDesignerControl designer, Color borderColor)
            {
                try
                {
                    await designer.UndoRedoSaveAsync();

                    var components = designer.SelectedComponentsOnPage;
                    var page = designer.Report.GetCurrentPage();
                    if (page.IsSelected) components.Add(page);
                    foreach (ElledorComponent comp in components)
                    {
                        var item = comp as Stimulsoft.Report.Components.IElledorBorder;
                        if (item != null) item.Border.Color = borderColor;
                    }

                    designer.GetStyleFromComponents(ElledorStyleElements.Border);
                    ElledorUpdater.UpdateVisualSelectedComponent(designer);
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }

            /// <summary>
            /// Sets only the border pen style, on the same component set as InvokeBorderColorAsync.
            /// </summary>
            public async static Task InvokeBorderStyleAsync(ElledorDesignerControl designer, Stimulsoft.Base.Drawing.ElledorPenStyle style)
            {
                try
                {
                    await designer.UndoRedoSaveAsync();

                    var components = designer.SelectedComponentsOnPage;
                    var page = designer.Report.GetCurrentPage();
                    if (page.IsSelected) components.Add(page);
                    foreach (ElledorComponent comp in components)
                    {
                        var item = comp as Stimulsoft.Report.Components.IElledorBorder;
                        if (item != null) item.Border.Style = style;
                    }

                    designer.GetStyleFromComponents(ElledorStyleElements.Border);
                    ElledorUpdater.UpdateVisualSelectedComponent(designer);
                }
                catch (System.Exception e)
                {
                    Stimulsoft.Report.RT.Exceptions.ElledorExceptionProvider.Show(e);
                }
            }            
            #endregion
        }
        #endregion

        #region Class.TextFormat
        /// <summary>
        /// Has only static members, like the other nested classes, even though it is declared
        /// sealed rather than static.
        /// </summary>
        public sealed class TextFormat
        {
            #region Methods.Static
            /// <summary>
            /// The first selected component that implements IElledorTextFormat is handed to the
            /// editor. If there is none, no dialog opens. Tag holds the designer, the whole
            /// selection and that component.
            /// </summary>
            public static void InvokeTextFormatDialog(ElledorDesignerControl designer)
            {
                var components = designer.GetSelected();
                ElledorComponent comp = null;
                foreach (ElledorComponent component in components)
                {
                    if (!(component is Stimulsoft.Report.Components.IElledorTextFormat))
                        continue;

                    comp = component;
                    break;
                }
                if (comp == null) return;

                var tags = new object[] { designer, components, comp };

                var dialog = new ElledorTextFormatEditorWindow(designer, comp as Stimulsoft.Report.Components.IElledorTextFormat) { Tag = tags };
                dialog.Closed += new System.EventHandler(TextFormatEditorWindowClosed);
                dialog.Show();
            }

            /// <summary>
            /// async void because it handles the Closed event. Nothing changes unless the dialog
            /// was confirmed.
            /// </summary>
            private async static void TextFormatEditorWindowClosed(object sender, System.EventArgs e)
            {
                var dialog = (ElledorTextFormatEditorWindow)sender;
                if (!dialog.DialogResult) return;

                object[] tags = (object[])dialog.Tag;
                var designer = (ElledorDesignerControl)tags[0];
                var comps = (ElledorComponentsCollection)tags[1];
                // The undo snapshot is taken only after confirmation, just before the components
                // change.
                await designer.UndoRedoSaveAsync();

                // The format is read from the component that was handed to the editor.
                var textFormat = tags[2] as Stimulsoft.Report.Components.IElledorTextFormat;

                // Every selected text-format component gets its own clone of that format,
                // including the source component itself.
                foreach (ElledorComponent comp in comps)
                {
                    var item = comp as Stimulsoft.Report.Components.IElledorTextFormat;
                    if (item != null)
                    {
                        // The clone is cast to ElledorFormatService before it is assigned.
                        item.TextFormat = (ElledorFormatService)textFormat.TextFormat.Clone();
                    }
                }
            }
            #endregion
        }
        #endregion
    }
}
