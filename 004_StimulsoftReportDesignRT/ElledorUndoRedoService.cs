/*
 * Keeps bounded undo and redo histories of report snapshots for the designer. SaveAsync records
 * the state before an edit, either the whole report or only the current page, and empties the redo
 * history. Undo and Redo each pop an entry from one stack and push a fresh snapshot of the same
 * scope onto the other, so the two stay mirrored. ServiceEnabled is read from the designer
 * settings at construction and re-read whenever the GUI options change. Dispose unsubscribes from
 * those changes and nulls both stacks, so the service cannot be used afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Stimulsoft.Base;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Base.Localization;
using Windows.UI.Xaml;
using Stimulsoft.Controls.RT;
using Windows.System.Profile;
using Stimulsoft.Report.Design.RT.Ribbon;

namespace Stimulsoft.Report.Design.RT
{
	internal sealed class ElledorUndoRedoService
	{
        #region Fields
        /// <summary>
        /// Source of the live report that Undo and Redo snapshot before handing back the stored
        /// entry.
        /// </summary>
        private ElledorDesignerControl designerControl;
        /// <summary>
        /// Oldest snapshot at index 0 and newest at the end; never more than UndoLimit entries.
        /// </summary>
        private List<ElledorUndoRedo> undoStack = new List<ElledorUndoRedo>(UndoLimit);
        private List<ElledorUndoRedo> redoStack = new List<ElledorUndoRedo>(UndoLimit);
		#endregion

        #region Consts
        internal const int UndoLimit = 10;
        #endregion
        
        #region Properties
        /// <summary>
        /// Turned off by the "UndoRedoEnabled" setting; disabling it in GuiChanged also empties
        /// both stacks.
        /// </summary>
        public bool ServiceEnabled = true;
        public bool CanUndo { get { return undoStack.Count > 0; } }
        public bool CanRedo { get { return redoStack.Count > 0; } }
        #endregion

        #region Methods
        public async System.Threading.Tasks.Task SaveAsync(object obj, bool onlyCurrentPage)
		{
            ElledorReport report = (ElledorReport)obj;

            // A page-only snapshot is abandoned for a full one when any component on the page
            // links to a master component or clone container on another page, so the snapshot also
            // covers that other page.
            if (onlyCurrentPage)
            {
                var components = report.GetCurrentPage().GetComponents();
                foreach (ElledorComponent comp in components)
                {
                    var master = comp as IElledorMasterComponent;
                    if (master != null && master.MasterComponent != null && master.MasterComponent.Page != comp.Page)
                    {
                        onlyCurrentPage = false;
                        break;
                    }

                    var clone = comp as IElledorClone;
                    if (clone != null && clone.Container != null && clone.Container.Page != comp.Page)
                    {
                        onlyCurrentPage = false;
                        break;
                    }
                }
            }

            int currentPage = -1;
            ElledorPage localPage = null;

            if (report != null)
            {
                // The null check here does not extend to the next statement, which reads
                // report.CurrentPage unconditionally.
                report.ReportChanged = DateTime.Now;
                // The page is detached from its report while the snapshot is made and reattached
                // at the end of the method.
                if (onlyCurrentPage)
                {
                    localPage = report.GetCurrentPage();
                    obj = localPage;
                    localPage.Report = null;

                    currentPage = report.CurrentPage;
                }
            }

            ElledorUndoRedo urItem = await ElledorUndoRedo.CreateURFromObjectAsync(obj, report.CurrentPage);
            // -1 marks a whole-report snapshot, and any other value is the page index that Undo
            // and Redo later use to choose what to snapshot.
            urItem.CurrentPage = currentPage;

            // With ten entries stored, the oldest at index 0 is dropped before adding, so the
            // count stays at 10.
            if (undoStack.Count >= UndoLimit) undoStack.RemoveAt(0);
            undoStack.Add(urItem);
            // A new edit invalidates every redo entry.
            redoStack.Clear();

            if (localPage != null) localPage.Report = report;
        }

        /// <summary>
        /// Requires a non-empty undo stack (check CanUndo), since index -1 would throw. Returns the
        /// stored entry for the caller to apply.
        /// </summary>
        public async System.Threading.Tasks.Task<ElledorUndoRedo> Undo()
        {
            int index = undoStack.Count - 1;
            ElledorUndoRedo urItem = undoStack[index];
            undoStack.RemoveAt(index);

            if (redoStack.Count >= UndoLimit) redoStack.RemoveAt(0);
            // Snapshots the current state at the same scope as the entry being undone: the whole
            // report for -1, otherwise the page at that index.
            redoStack.Add(await ElledorUndoRedo.CreateURFromObjectAsync(urItem.CurrentPage == -1 ? (object)this.designerControl.Report : this.designerControl.Report.Pages[urItem.CurrentPage], urItem.CurrentPage));
            
            return urItem;
        }

        /// <summary>
        /// Mirror of Undo: requires CanRedo, and moves the current state onto the undo stack.
        /// </summary>
        public async System.Threading.Tasks.Task<ElledorUndoRedo> Redo()
        {
            int index = redoStack.Count - 1;
            ElledorUndoRedo urItem = redoStack[index];
            redoStack.RemoveAt(index);

            if (undoStack.Count >= UndoLimit) undoStack.RemoveAt(0);
            undoStack.Add(await ElledorUndoRedo.CreateURFromObjectAsync(urItem.CurrentPage == -1 ? (object)this.designerControl.Report : this.designerControl.Report.Pages[urItem.CurrentPage], urItem.CurrentPage));

            return urItem;
        }

        /// <summary>
        /// Drops the newest undo entry without creating a redo entry; does nothing when disabled or
        /// empty.
        /// </summary>
        public void UndoStackPop()
        {
            if (this.ServiceEnabled && this.undoStack.Count > 0)
                this.undoStack.RemoveAt(this.undoStack.Count -1);
        }

        public void Clear()
        {
            this.undoStack.Clear();
            this.redoStack.Clear();
        }

        public void Dispose()
        {
            ElledorGuiOptionsControl.Changed -= GuiChanged;

            this.undoStack.Clear();
            this.undoStack = null;

            this.redoStack.Clear();
            this.redoStack = null;
            
            this.designerControl = null;
        }

        #endregion
        
        #region Handlers
        private void GuiChanged(object sender, EventArgs e)
        {
            // Defaults to enabled when the setting is absent.
            bool newValue = ElledorSettings.GetBool("Designer", "UndoRedoEnabled", true);
            if (this.ServiceEnabled != newValue)
            {
                if (!newValue)
                {
                    this.undoStack.Clear();
                    this.redoStack.Clear();
                }
                this.ServiceEnabled = newValue;
            }

            // The ribbon is refreshed on every options change, even when the setting did not
            // change.
            designerControl.MainMenuPanelService.mainMenu.RefreshRibbon();
        }
        #endregion

		public ElledorUndoRedoService(ElledorDesignerControl designerControl)
		{            
			this.designerControl = designerControl;
            this.ServiceEnabled = ElledorSettings.GetBool("Designer", "UndoRedoEnabled", true);
            ElledorGuiOptionsControl.Changed += GuiChanged;
		}
	}
}
