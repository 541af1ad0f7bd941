/*
 * Declares the controls and window state of a partial Windows Forms window, and releases its
 * resources on disposal. The window has a top menu strip with nested menu items, a status strip of
 * label pairs, a vertical tool strip of buttons, panels holding a tree view and its own tool
 * strip, three context menus and a tooltip. A handful of plain fields hold state: one tree node,
 * one flag, one width and one data grid, plus four typed form references. The control fields have
 * no initializers, so each stays null until the class assigns it. Dispose frees the components
 * container and then defers to the base Form.
 */
using System.IO.Compression;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Management;
using WIA;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
 
namespace Kancelista
{
    public partial class mdiMenu : System.Windows.Forms.Form
    {
        /// <summary>
        /// Container for components that must be released together with the window. Dispose calls
        /// its Dispose only when the field is non-null, so leaving it unassigned does not throw on
        /// close.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Top menu bar; the menu item fields below belong under it, grouped by the prefixes menu
        /// and mnu.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuGorne;
        /// <summary>
        /// Status bar at the bottom of the window; the ToolStripStatusLabel fields sit on it.
        /// </summary>
        private System.Windows.Forms.StatusStrip statusMenu;
        /// <summary>
        /// Separator fields carry no behaviour of their own but are separate objects, so each one
        /// placed in a menu needs its own field.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator menuKartotekaSep1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem menuKartotekaUstawDruk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator menuPomocSep1;
        /// <summary>
        /// Status labels come in pairs named ...Label and ...Text (Baza, Login, Wersja). When
        /// adding a new status entry, declare both halves so the pattern stays uniform.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel statusBazaLabel;
        private System.Windows.Forms.ToolStripMenuItem menuPomocProgram;
        private System.Windows.Forms.ToolStripMenuItem menuKartoteka;
        private System.Windows.Forms.ToolStripMenuItem menuKartotekaRejestry;
        private System.Windows.Forms.ToolStripMenuItem menuKartotekaUzytkownicy;
        private System.Windows.Forms.ToolStripMenuItem menuKartotekaDrukuj;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuEdycja;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuWidok;
        private System.Windows.Forms.ToolStripMenuItem mnuWidokPasek;
        private System.Windows.Forms.ToolStripMenuItem mnuWidokStatus;
        private System.Windows.Forms.ToolStripMenuItem menuNarzedzia;
        private System.Windows.Forms.ToolStripMenuItem mnuNarzParUzyt;
        private System.Windows.Forms.ToolStripMenuItem menuPomoc;
        private System.Windows.Forms.ToolStripMenuItem menuPomocSpis;
        private System.Windows.Forms.ToolStripMenuItem menuPomocIndeks;
        /// <summary>
        /// A single ToolTip instance can supply tips for many controls, so one field is enough for
        /// the whole window.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripMenuItem menuRaporty;
        private System.Windows.Forms.ToolStripMenuItem mnuNarzBazy;
        private System.Windows.Forms.ToolStripStatusLabel statusLoginLabel;
        private System.Windows.Forms.ToolStripStatusLabel statusLoginText;
        /// <summary>
        /// panZasobnik and panZasobnikResize are declared as a pair, in the same way as panTreeMenu
        /// and panMenuResize further down; change each pair together.
        /// </summary>
        private System.Windows.Forms.Panel panZasobnik;
        private System.Windows.Forms.Panel panZasobnikResize;
        /// <summary>
        /// Vertical tool strip. Its buttons include two left and two right pairs
        /// (toolPionLewo/toolPionLewo2, toolPionPrawo/toolPionPrawo2), which are separate objects
        /// even though their names are similar.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolPion;
        private System.Windows.Forms.ToolStripButton toolPionLewo;
        private System.Windows.Forms.ToolStripButton toolPionPrawo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolPionDrukuj;
        private System.Windows.Forms.ToolStripButton toolPionZnajdz;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolPionPomoc;
        private System.Windows.Forms.ToolStripMenuItem menuZasobnik;
        /// <summary>
        /// First of three context menus (menuTree, menuTree2, menuStatus). Each has its own item
        /// fields, so an item cannot be shared between them without being reparented.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip menuTree;
        private System.Windows.Forms.ToolStripMenuItem MenuTreeItemNowy;
        private System.Windows.Forms.ToolStripMenuItem MenuTreeItemUsun;
        private System.Windows.Forms.ToolStripMenuItem MenuTreeItemWlas;
        private System.Windows.Forms.ToolStripMenuItem MenuTreeItemRozwin;
        private System.Windows.Forms.ToolStripSeparator MenuTreeItemSep1;
        private System.Windows.Forms.ToolStripSeparator MenuTreeItemSep2;
        private System.Windows.Forms.ToolStripMenuItem MenuTreeItemNazwa;
        private System.Windows.Forms.ToolStripMenuItem MenuTreeItemNowaGrupa;
        private System.Windows.Forms.ToolStripStatusLabel statusBazaText;
        private System.Windows.Forms.ToolStripMenuItem menuSlowniki;
        private System.Windows.Forms.ToolStripMenuItem menuSlownikiGrupyKontrahentow;
        private System.Windows.Forms.ToolStripMenuItem menuSlownikiDokumenty;
        private System.Windows.Forms.ToolStripMenuItem menuSlownikiKomorki;
        private System.Windows.Forms.ToolStripSeparator menuSlownikiSep1;
        private System.Windows.Forms.ToolStripMenuItem menuSlownikiKontrahenci;
        private System.Windows.Forms.ToolStripMenuItem menuSlownikiGrupyRejestrow;
        private System.Windows.Forms.ToolStripMenuItem menuSlownikiUzytkownicy;
        private System.Windows.Forms.ToolStripSeparator menuSlownikiSep2;
        private System.Windows.Forms.ToolStripMenuItem menuSlownikiRejestry;
        /// <summary>
        /// Second tree context menu; its items (Ustawienia, Szerokosc, Odswiez) are separate from
        /// those of menuTree.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip menuTree2;
        private System.Windows.Forms.ToolStripMenuItem menuTree2Ustawienia;
        private System.Windows.Forms.ToolStripSeparator menuTree2Sep1;
        private System.Windows.Forms.ToolStripMenuItem menuTree2Szerokosc;
        private System.Windows.Forms.ToolStripMenuItem mnuNarzParProg;
        private System.Windows.Forms.ToolStripMenuItem menuTree2Odswiez;
        private System.Windows.Forms.ToolStripButton toolPionSkaner;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        /// <summary>
        /// panTreeMenu holds the tree tool strip and treeMenu; panMenuResize is declared next to
        /// them in the same way as the Zasobnik panel pair.
        /// </summary>
        private System.Windows.Forms.Panel panTreeMenu;
        private System.Windows.Forms.ToolStrip toolStripTree;
        private System.Windows.Forms.TreeView treeMenu;
        private System.Windows.Forms.Panel panMenuResize;
        private System.Windows.Forms.ToolStripSeparator menuSlownikiSep3;
        private System.Windows.Forms.ToolStripMenuItem menuSlownikiPrzedstawiciele;
        private System.Windows.Forms.ToolStripMenuItem menuSlownikiGrupyPrzedstawicieli;
        private System.Windows.Forms.ToolStripMenuItem menuKartotekaKontakty;
        private System.Windows.Forms.ToolStripSeparator menuKartotekaSep2;
        private System.Windows.Forms.ToolStripButton toolPionPrawo2;
        private System.Windows.Forms.ToolStripButton toolPionLewo2;
        private System.Windows.Forms.ToolStripMenuItem menuSlownikiGrupyKontaktow;
        private System.Windows.Forms.ToolStripSeparator menuSlownikiSep4;
        private System.Windows.Forms.ToolStripMenuItem menuPomocPytanie;
        private System.Windows.Forms.ToolStripSeparator menuPomocSep2;
        private System.Windows.Forms.ToolStripSeparator menuSlownikiSep5;
        private System.Windows.Forms.ToolStripMenuItem menuSlownikiGrupyDokumentow;
        private System.Windows.Forms.ToolStripSeparator mnuNarzSep1;
        private System.Windows.Forms.ToolStripStatusLabel statusWersjaLabel;
        private System.Windows.Forms.ToolStripStatusLabel statusWersjaText;
        private System.Windows.Forms.ToolStripMenuItem mnuRapStatDok;
        private System.Windows.Forms.ToolStripMenuItem mnuRapStatUzyt;
        private System.Windows.Forms.ToolStripSeparator mnuRapSep1;
        private System.Windows.Forms.ToolStripSeparator mnuRapSep3;
        private System.Windows.Forms.ToolStripMenuItem mnuRapGrupyRej;
        private System.Windows.Forms.ToolStripMenuItem mnuRapGrupyUzyt;
        private System.Windows.Forms.ToolStripMenuItem mnuRapGrupyKnt;
        private System.Windows.Forms.ToolStripMenuItem mnuRapGrupyKon;
        private System.Windows.Forms.ToolStripMenuItem mnuRapGrupyPrzed;
        private System.Windows.Forms.ToolStripSeparator mnuRapSep2;
        private System.Windows.Forms.ToolStripMenuItem mnuRapRejDokumenty;
        private System.Windows.Forms.ToolStripMenuItem mnuRapRejestry;
        private System.Windows.Forms.ToolStripMenuItem mnuRapUzytkownicy;
        private System.Windows.Forms.ToolStripSeparator mnuRapSep4;
        private System.Windows.Forms.ToolStripMenuItem mnuRapGrupyDok;
        private System.Windows.Forms.ToolStripMenuItem mnuRapDokumenty;
        private System.Windows.Forms.ToolStripMenuItem menuSlownikiStatusyDokum;
        private System.Windows.Forms.ToolStripMenuItem menuPomocAktywacja;
        private System.Windows.Forms.ToolStripSeparator menuPomocSep3;
        /// <summary>
        /// Context menu for statuses. Its items (Nowy, Edycja, Usun, Wyzej, Nizej, Wlacz) are
        /// declared here with no handlers in this code.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip menuStatus;
        private System.Windows.Forms.ToolStripMenuItem menuStatusNowy;
        private System.Windows.Forms.ToolStripMenuItem menuStatusEdycja;
        private System.Windows.Forms.ToolStripMenuItem menuStatusUsun;
        private System.Windows.Forms.ToolStripSeparator menuStatusSep1;
        private System.Windows.Forms.ToolStripMenuItem menuStatusWyzej;
        private System.Windows.Forms.ToolStripMenuItem menuStatusNizej;
        private System.Windows.Forms.ToolStripMenuItem mnuRapStatusyDok;
        private System.Windows.Forms.ToolStripMenuItem mnuNarzArchiwizacja;
        private System.Windows.Forms.ToolStripMenuItem mnuWidokZakladki;
        private System.Windows.Forms.ToolStripMenuItem menuStatusyWlacz;
        private System.Windows.Forms.ToolStripMenuItem mnuNarzAktualizuj;
        private System.Windows.Forms.ToolStripSeparator mnuNarzSep3;
        /// <summary>
        /// Split button with an Admin and a User item. The Widok menu declares a matching
        /// Admin/User pair (mnuWidokTrybAdmin, mnuWidokTrybUser), so when changing one pair, check
        /// the other.
        /// </summary>
        private System.Windows.Forms.ToolStripSplitButton toolTryb;
        private System.Windows.Forms.ToolStripMenuItem toolTrybAdmin;
        private System.Windows.Forms.ToolStripMenuItem toolTrybUser;
        private System.Windows.Forms.ToolStripSeparator mnuWidokSep1;
        private System.Windows.Forms.ToolStripMenuItem mnuWidokTrybAdmin;
        private System.Windows.Forms.ToolStripMenuItem mnuWidokTrybUser;
        private System.Windows.Forms.ToolStripMenuItem mnuWidokLMenu;
        private System.Windows.Forms.ToolStripMenuItem menuPomocPodrecznik;
        /// <summary>
        /// Holds a single TreeNode reference. It starts null because it has no initializer, so any
        /// reader must check it before dereferencing.
        /// </summary>
        private System.Windows.Forms.TreeNode right_aktnode;
        /// <summary>
        /// Defaults to false because it has no initializer.
        /// </summary>
        private bool zatrzask;
        /// <summary>
        /// Defaults to 0 because it has no initializer. Code that uses it as a width should not
        /// assume a positive value before it is set.
        /// </summary>
        private int szerTreeMenu;
        /// <summary>
        /// The four typed form references are set to null explicitly. This matches the default for
        /// reference fields, so each one starts with no instance until it is assigned.
        /// </summary>
        private karKADOK form_dok=null;
        private karSWKON form_kon=null;
        private karSWPRZ form_prz=null;
        private karKAKNT form_knt=null;
        /// <summary>
        /// The only public field, so code outside this class can read or replace it. It starts
        /// null.
        /// </summary>
        public DataGridView akt_grid;
        
        /// <summary>
        /// Standard dispose pattern. With disposing true (an explicit Dispose or Close) managed
        /// resources are freed. With disposing false (the finalizer path) managed objects are left
        /// alone because they may already have been finalized.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only touch other managed objects on the explicit path; during finalization the
            // container may already be gone.
            if (disposing)
            {
                if (components != null)
                {
                    // Disposing the container disposes every component that was added to it.
                    components.Dispose();
                }
            }
            // Must run last and on both paths so that Form releases its window handle and child
            // controls. Skipping it would leave the native window resources unreleased.
            base.Dispose(disposing);
        }
    }
}
