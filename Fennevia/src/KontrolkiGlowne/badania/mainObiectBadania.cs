/*
 * Shows the tables and attachments recorded for one tree object and lets the user open, delete and
 * move between them. ReloadMainObjectBadania stores the object, then LoadBadaniaControl rebuilds
 * the three study lists, shows or reloads the obiectBadaniaControl overview, rebuilds the
 * breadcrumb and pushes tiles of the completed entries to the ribbon gallery. TryOpenElement swaps
 * the single hosted child (okno) for a table form or attachment control and appends a breadcrumb
 * node; choosing a breadcrumb item moves back up. The suspend flag stops a nested open while one
 * is running, and the three lists share the same Badanie objects.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using System.Drawing;
using System.Windows;
using System.Drawing.Text;
using Fennevia.DastawcyDanych.Protocol;
using ComponentFactory.Krypton.Toolkit;
using fennevia.resource;
using BraroRa.Controls;
using TreeObject = Fennevia.DastawcyDanych.Protocol.ProtocolClassTree.TreeObject;
using Fennevia.KontrolkiGlowne.badania.tabele;

namespace Fennevia.KontrolkiGlowne.badania
{
	public partial class mainObiectBadania : childUserControl
	{
		/// <summary>
		/// One selectable table or attachment. Sorting orders by Group, then by indexOnGroup within
		/// a group: (group 1, index 3) comes before (group 1, index 5), and any group 1 entry comes
		/// before a group 2 entry whatever its index. A non-Badanie argument compares as equal.
		/// </summary>
		public class Badanie : IComparable
		{
			public Image image;
			public TableAndElements typ;
			public int Group;
			public int indexOnGroup;
			public string Text;

			public int CompareTo(Object obj)
			{
				if (obj is Badanie)
				{
					if (Group == ((Badanie)obj).Group)
						return indexOnGroup.CompareTo(((Badanie)obj).indexOnGroup);
					return Group.CompareTo(((Badanie)obj).Group);
				}
				return 0;
			}
		}

		/// <summary>
		/// Wraps a list of Badanie. Dispose clears the list and sets it to null, so the instance
		/// can't be used afterwards; RealoadBadaniaList replaces each disposed instance with a new
		/// one.
		/// </summary>
		public class ListaBadanClass : IDisposable
		{
			public List<Badanie> listaBadan;
			public ListaBadanClass()
			{
				listaBadan = new List<Badanie>();
			}

			/// <summary>
			/// Distinct group ids in order of first appearance, e.g. groups 2, 1, 2, 3 give [2, 1,
			/// 3].
			/// </summary>
			public int[] ListaGrup
			{
				get
				{
					List<int> lista = new List<int>();
					for (int c = 0; c < listaBadan.Count; c++)
						if (!lista.Contains(listaBadan[c].Group))
							lista.Add(listaBadan[c].Group);
					return lista.ToArray();
				}
			}

			/// <summary>
			/// Builds a new ImageList on every read, holding clones so the list owns its copies.
			/// The size comes from the first image and ImageList scales the rest to it;
			/// badanieZrobione holds only 200x50 tiles, so its images match. An empty list gives an
			/// empty ImageList.
			/// </summary>
			public ImageList ListaObrazow
			{
				get
				{
					ImageList il = new ImageList();
					il.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
					for (int c = 0; c < listaBadan.Count; c++)
					{
						if (il.Images.Count == 0)
							il.ImageSize = listaBadan[c].image.Size;
						il.Images.Add((Image)listaBadan[c].image.Clone());
					}
					return il;
				}
			}

			/// <summary>
			/// Keeps list order, so call Sort first to get entries in indexOnGroup order. Returns
			/// an empty array when nothing matches.
			/// </summary>
			public Badanie[] BadaniaOfGroup(int idGroup)
			{
				List<Badanie> lista = new List<Badanie>();
				for (int c = 0; c < listaBadan.Count; c++)
					if (listaBadan[c].Group == idGroup)
						lista.Add(listaBadan[c]);
				return lista.ToArray();
			}

			public void Sort()
			{
				listaBadan.Sort();
			}

			/// <summary>
			/// Linear search by type.
			/// </summary>
			public bool Contains(TableAndElements typ)
			{
				for (int c = 0; c < listaBadan.Count; c++)
				{
					if (listaBadan[c].typ == typ)
						return true;
				}
				return false;
			}

			public void Dispose()
			{
				listaBadan.Clear();
				listaBadan = null;
			}

			/// <summary>
			/// Position of the first entry of the given type, or -1. Positions in badanieZrobione
			/// match gallery indices.
			/// </summary>
			public int GetIndexOfTyp(TableAndElements typ)
			{
				for (int c = 0; c < listaBadan.Count; c++)
				{
					if (listaBadan[c].typ == typ)
						return c;
				}
				return -1;
			}
		}

		/// <summary>
		/// The one hosted child: the overview, a table form or an attachment control. Each opener
		/// calls ZamknijOkno before assigning a new one.
		/// </summary>
		private childUserControl okno;
		private Image _picture;
		private TreeObject _currentObject;

		public Image GetPicture { get { return _picture; } }
		public TreeObject CurrentObject { get { return _currentObject; } }

		/// <summary>
		/// Entries with stored data (count above zero); its order matches the ribbon gallery.
		/// </summary>
		public ListaBadanClass badanieZrobione;
		/// <summary>
		/// Entries without data.
		/// </summary>
		public ListaBadanClass badaniaNieZrobione;
		/// <summary>
		/// All entries in build order; DeleteElement and GetNameElement index into this list.
		/// </summary>
		public ListaBadanClass badaniaAll;

		/// <summary>
		/// Tile size for entries with data; entries without data get the 32x32 icon size.
		/// </summary>
		private const int imageBigWidth = 200;
		private const int imageBigHeight = 50;
		private const int imageMiniWidth = 32;
		private const int imageMiniHeight = 32;

		/// <summary>
		/// Set while TryOpenElement runs; a nested call meanwhile returns true without doing
		/// anything.
		/// </summary>
		private bool suspend;

		private KryptonRibbonGroupGallery _galeriaRibbona;

		public mainObiectBadania()
		{
			InitializeComponent();
			Program.protokol.ObiectTree.TreeOnClick += new EventHandler(ObiectTree_TreeOnClick);
		}

		/// <summary>
		/// The tree passes a boxed int as sender; only positive values reload the view.
		/// </summary>
		void ObiectTree_TreeOnClick(object sender, EventArgs e)
		{
			if ((int)sender > 0)
				LoadBadaniaControl();
		}

		/// <summary>
		/// The gallery stored here is replaced by the one SetGaleryOnMainFormRibbon gets during the
		/// reload.
		/// </summary>
		public mainObiectBadania(TreeObject currentObject, KryptonRibbonGroupGallery galeriaRibbona) : this()
		{
			_galeriaRibbona = galeriaRibbona;
			ReloadMainObjectBadania(currentObject);
		}

		/// <summary>
		/// The ids must be set before LoadBadaniaControl, since the lists and breadcrumb are built
		/// from GetTreeID. The picture resource name comes from the object type, e.g.
		/// "TreeViewObject._32." + Typ + ".png".
		/// </summary>
		public void ReloadMainObjectBadania(TreeObject currentObject)
		{
			_currentObject = currentObject;
			_treeID = currentObject.TREk_1_ID;
			_TableTyp = TableAndElements.MainInfo;
			_label = currentObject.name;
			_picture = Zasoby.LoadImage("TreeViewObject._32." + currentObject.Typ.ToString() + ".png");
			LoadBadaniaControl();
		}

		/// <summary>
		/// Closes the hosted child, then detaches the image list from the ribbon gallery.
		/// </summary>
		public override void Zamknij()
		{
			ZamknijOkno();
			_galeriaRibbona.ImageList = null;
		}

		/// <summary>
		/// Only the overview is rebuilt to pick up translated titles; an open table or attachment
		/// is left as it is.
		/// </summary>
		public override void ReloadLang()
		{
			if (okno is obiectBadaniaControl)
				LoadBadaniaControl();
		}

		/// <summary>
		/// Walks backwards because disposing a control removes it from Controls. Modified children
		/// are saved first. Only parentTableForm children get closed and disposed; for any other
		/// child the cast throws and the empty catch skips it.
		/// </summary>
		public void ZamknijTabele()
		{
			for (int c = Controls.Count - 1; c > -1; c--)
			{
				if (Controls[c] is childUserControl)
				{
					if (((childUserControl)Controls[c]).isModified)
						((childUserControl)Controls[c]).SaveData(true);
					try
					{
						((tabele.parentTableForm)Controls[c]).Zamknij();
						Controls[c].Dispose();
					}
					catch
					{
					}
				}
			}
		}


		/// <summary>
		/// Saves, closes and disposes every childUserControl child, walking backwards for the same
		/// reason as ZamknijTabele. The breadcrumb is not a childUserControl, so it stays.
		/// </summary>
		public void ZamknijOkno()
		{
			for (int c = Controls.Count - 1; c > -1; c--)
			{
				if (Controls[c] is childUserControl)
				{
					if (((childUserControl)Controls[c]).isModified)
						((childUserControl)Controls[c]).SaveData(true);
					((childUserControl)Controls[c]).Zamknij();
					Controls[c].Dispose();
				}
			}
		}

		/// <summary>
		/// Reuse path: when the overview is already hosted, only its data, the breadcrumb and the
		/// gallery are refreshed, with layout suspended in between. Otherwise the current child is
		/// closed and a new overview is created.
		/// </summary>
		public void LoadBadaniaControl()
		{
			if (okno is obiectBadaniaControl)
			{
				okno.SuspendLayout();
				RealoadBadaniaList();
				((obiectBadaniaControl)okno).ReladData();
				FillAndSetAdresBar();
				okno.ResumeLayout();
				SetGaleryOnMainFormRibbon();

			}
			else
			{
				ZamknijOkno();
				// Lists are rebuilt before the new overview is created and loads its data.
				RealoadBadaniaList();
				okno = new obiectBadaniaControl(this);
				((obiectBadaniaControl)okno).ReladData();
				okno.Dock = DockStyle.Fill;
				Controls.Add(okno);
				// Index 0 puts the child at the front of the z-order, so it docks last and fills
				// the space left below the top-docked breadcrumb.
				Controls.SetChildIndex(okno, 0);
				okno.PerformAutoScale();
				FillAndSetAdresBar();
				SetGaleryOnMainFormRibbon();
			}
		}

		/// <summary>
		/// When the attachment doesn't exist yet, the user is asked first; "No" returns false and
		/// keeps the current view. The message's %%%1%%% placeholder becomes the attachment label.
		/// Any exception is logged and gives false, possibly after the previous child was already
		/// closed.
		/// </summary>
		private bool TryOpenZalacznik(ZalcznikiType typZalacznika)
		{
			try
			{
				if (!Program.protokol.Zalaczniki.CzyDodanoZalacznik(typZalacznika, GetTreeID))
				{
					if (BraroRa.Controls.MessageBoxEx.MessageBoxEx.ShowMessage(Program.mainForm,Program.interfaceLang.ReadString(this.Name, "ConfirmAddNewAttachment","ConfirmAddNewAttachment").Replace("%%%1%%%", ProtocolZalaczniki.ZalacznikLabel(typZalacznika)), _currentObject.name,
						MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						return false;
				}
				ZamknijOkno();
				okno = ProtocolZalaczniki.UtworzKontrolkeZalacznika(typZalacznika, GetTreeID);
				// Attachment controls aren't docked; they sit 5 px below the breadcrumb.
				okno.Location = new System.Drawing.Point(5, AdresBar.Size.Height + 5);
				Controls.Add(okno);
				Controls.SetChildIndex(okno, 0);
				okno.PerformAutoScale();
				AddNodeToAdresBar(ProtocolZalaczniki.ZalacznikLabel(typZalacznika));
				return true;
			}
			catch (System.Exception ex)
			{
				Logger.WriteError("mainObiectBadania.TryOpenZalacznik:" + ex.ToString());
				return false;
			}
		}

		/// <summary>
		/// Maps each supported table type to its form, built for the current tree id; an unlisted
		/// type returns false. On success the form fills the control and its title is appended to
		/// the breadcrumb.
		/// </summary>
		private bool TryOpenTable(TableAndElements typZalacznika)
		{
			try
			{
				ZamknijOkno();
				switch (typZalacznika)
				{
					case TableAndElements.TableR01:
						{
							okno = new tableR01Form(GetTreeID);
						} break;
					case TableAndElements.TableR02:
						{
							okno = new tableR02Form(GetTreeID);
						} break;
					case TableAndElements.TableR03a:
						{
							okno = new tableR03aForm(GetTreeID);
						} break;
					case TableAndElements.TableR03b:
						{
							okno = new tableR03bForm(GetTreeID);
						} break;
					case TableAndElements.TableR03c:
						{
							okno = new tableR03cForm(GetTreeID);
						} break;
					case TableAndElements.TableR02b:
						{
							okno = new tableR02bForm(GetTreeID);
						} break;
					case TableAndElements.TableR02c:
						{
							okno = new tableR02cForm(GetTreeID);
						} break;
					case TableAndElements.TableR02d:
						{
							okno = new tableR02dForm(GetTreeID);
						} break;
					case TableAndElements.TableR02e:
						{
							okno = new tableR02eForm(GetTreeID);
						} break;
					case TableAndElements.TableR04:
						{
							okno = new tableR04Form(GetTreeID);
						} break;
					case TableAndElements.TableR04a:
						{
							okno = new tableR04aForm(GetTreeID);
						} break;
					case TableAndElements.TableR04b:
						{
							okno = new tableR04bForm(GetTreeID);
						} break;
					case TableAndElements.TableR05:
						{
							okno = new tableR05Form(GetTreeID);
						} break;
					case TableAndElements.TableR05b:
						{
							okno = new tableR05bForm(GetTreeID);
						} break;
                    case TableAndElements.TableR05f:
                        {
                            okno = new tableR05fForm(GetTreeID);
                        } break;
                    case TableAndElements.TableR05g:
                        {
                            okno = new tableR05gForm(GetTreeID);
                        } break;
                    case TableAndElements.TableR05h:
                        {
                            okno = new tableR05hForm(GetTreeID);
                        } break;
					case TableAndElements.TableR05c:
						{
							okno = new tableR05cForm(GetTreeID);
						} break;
					case TableAndElements.TableR05d:
						{
							okno = new tableR05dForm(GetTreeID);
						} break;
					case TableAndElements.TableR05e:
						{
							okno = new tableR05eForm(GetTreeID);
						} break;
					default: return false;
				}
				okno.Dock = DockStyle.Fill;
				okno.Location = new System.Drawing.Point(5, AdresBar.Size.Height + 5);
				Controls.Add(okno);
				Controls.SetChildIndex(okno, 0);
				okno.PerformAutoScale();
				AddNodeToAdresBar(Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typZalacznika));
				return true;
			}
			catch (System.Exception ex)
			{
				Logger.WriteError("mainObiectBadania.TryOpenZalacznik:" + ex.ToString());
				return false;
			}
		}

		/// <summary>
		/// The index is a position in badanieZrobione, i.e. in the gallery. An out-of-range index
		/// returns false before the guard is touched. Definitions, main info and no-table return
		/// false; attachments and types listed by GetOnlyTable are opened; anything else gives
		/// false.
		/// </summary>
		public bool TryOpenElement(int index)
		{
			TableAndElements typeT = TableAndElements.NoTableTyp;
			if (index > -1 && index < badanieZrobione.listaBadan.Count)
				typeT = badanieZrobione.listaBadan[index].typ;
			else
				return false;
			if (suspend)
				return true;
			suspend = true;
			bool wynik = false;
			switch (typeT)
			{
				case TableAndElements.NoTableTyp:
				case TableAndElements.DEFINITION:
				case TableAndElements.MainInfo:
					{
						suspend = false;
						return false;
					}
				case TableAndElements.ZalacznikA:
				case TableAndElements.ZalacznikB:
				case TableAndElements.ZalacznikC:
				case TableAndElements.ZalacznikD:
				case TableAndElements.ZalacznikE:
					{
						wynik = TryOpenZalacznik(ProtocolClassTableAndElements.ConvertToZalacznikTyp(typeT));
					} break;
				default:
					{
						if (Array.IndexOf(ProtocolClassTableAndElements.GetOnlyTable(), typeT) > -1)
							wynik = TryOpenTable(typeT);
					} break;
			}
			suspend = false;
			return wynik;
		}

		/// <summary>
		/// Same dispatch as the index overload. On success the gallery selection follows the opened
		/// type's position in badanieZrobione, which is -1 (no selection) for a type without data.
		/// </summary>
		public bool TryOpenElement(TableAndElements typ)
		{
			if (suspend)
				return true;
			suspend = true;
			bool wynik = false;
			switch (typ)
			{
				case TableAndElements.NoTableTyp:
				case TableAndElements.DEFINITION:
				case TableAndElements.MainInfo:
					{
						suspend = false;
						return false;
					}
				case TableAndElements.ZalacznikA:
				case TableAndElements.ZalacznikB:
				case TableAndElements.ZalacznikC:
				case TableAndElements.ZalacznikD:
				case TableAndElements.ZalacznikE:
					{
						wynik = TryOpenZalacznik(ProtocolClassTableAndElements.ConvertToZalacznikTyp(typ));
					} break;
				default:
					{
						if (Array.IndexOf(ProtocolClassTableAndElements.GetOnlyTable(), typ) > -1)
							wynik = TryOpenTable(typ);
					} break;
			}
			if (wynik)
			{
				galeriaRibbona.SelectedIndex = badanieZrobione.GetIndexOfTyp(typ);
			}
			suspend = false;
			return wynik;
		}

		/// <summary>
		/// The index is a position in badaniaAll. Returns null for entries that can't be opened and
		/// for types outside GetOnlyTable.
		/// </summary>
		public string GetNameElement(int index)
		{
			switch (badaniaAll.listaBadan[index].typ)
			{
				case TableAndElements.NoTableTyp:
				case TableAndElements.DEFINITION:
				case TableAndElements.MainInfo:
					{
						return null;
					}
				case TableAndElements.ZalacznikA:
				case TableAndElements.ZalacznikB:
				case TableAndElements.ZalacznikC:
				case TableAndElements.ZalacznikD:
				case TableAndElements.ZalacznikE:
					return ProtocolZalaczniki.ZalacznikLabel(ProtocolClassTableAndElements.ConvertToZalacznikTyp(badanieZrobione.listaBadan[index].typ));
				default:
					if (Array.IndexOf(ProtocolClassTableAndElements.GetOnlyTable(), badaniaAll.listaBadan[index].typ) > -1)
						return Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(badaniaAll.listaBadan[index].typ);
					else
						return null;
			}
		}

		/// <summary>
		/// The index is a position in badaniaAll. Attachments are deleted directly; tables are
		/// deleted with an undo text whose %1% becomes the element name and %2% the object name.
		/// GetNameElement runs before the lists are rebuilt, so the index is still valid. Must only
		/// be called while the overview is hosted, since okno is cast to obiectBadaniaControl.
		/// </summary>
		public void DeleteElement(int index)
		{
			switch (badaniaAll.listaBadan[index].typ)
			{
				case TableAndElements.ZalacznikA:
				case TableAndElements.ZalacznikB:
				case TableAndElements.ZalacznikC:
				case TableAndElements.ZalacznikD:
				case TableAndElements.ZalacznikE:
					Program.protokol.Zalaczniki.DeleteAttachment(ProtocolClassTableAndElements.ConvertToZalacznikTyp(badaniaAll.listaBadan[index].typ), GetTreeID);
					break;
				case TableAndElements.NoTableTyp:
				case TableAndElements.DEFINITION:
				case TableAndElements.MainInfo:
					break;
				default:
					if (Array.IndexOf(ProtocolClassTableAndElements.GetOnlyTable(), badaniaAll.listaBadan[index].typ) > -1)
						Program.protokol.TableAndProtocolElements.DeleteElement(GetTreeID, badaniaAll.listaBadan[index].typ, Program.interfaceLang.ReadString("Undo", "DeleteTableInElement", "DeleteTableInElement").Replace("%1%", GetNameElement(index)).Replace("%2%", _currentObject.name));
					break;
			}
			RealoadBadaniaList();
			SetGaleryOnMainFormRibbon();
			((obiectBadaniaControl)okno).UpdateGallery();
		}

		/// <summary>
		/// Forwards the undo refresh to the hosted child, if any.
		/// </summary>
		public override void RefreshAfterUndo()
		{
			if (okno != null)
				okno.RefreshAfterUndo();
		}

		public childUserControl CurrentOpenElement()
		{
			return okno;
		}

		/// <summary>
		/// Disposes the old lists and builds new ones from GetOnlyTable. TableR03 and TableR04 are
		/// skipped, and TableR05* types appear only in the RoadLighting instance. A row count above
		/// zero marks the entry as done: res = 3 gives a 200x50 tile showing "3", added to
		/// badanieZrobione and badaniaAll. The lists are not sorted here.
		/// </summary>
		public void RealoadBadaniaList()
		{
			if (badanieZrobione != null)
				badanieZrobione.Dispose();
			if (badaniaNieZrobione != null)
				badaniaNieZrobione.Dispose();
			if (badaniaAll != null)
				badaniaAll.Dispose();
			badanieZrobione = new ListaBadanClass();
			badaniaNieZrobione = new ListaBadanClass();
			badaniaAll = new ListaBadanClass();
			foreach (TableAndElements te in ProtocolClassTableAndElements.GetOnlyTable())
			{
				if (te == TableAndElements.TableR03 || te == TableAndElements.TableR04)
					continue;
				if (Program.ProgramInstance != Program.ProgramInstances.RoadLighting &&
					te.ToString().StartsWith("TableR05"))
					continue; 
				int res = Program.protokol.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(te, GetTreeID);
				Badanie b = new Badanie();
				b.typ = te;
				// Group and position come from settings keyed by the type name, defaulting to -1
				// and 0; int.Parse throws on a non-numeric value.
				b.Group = int.Parse(Program.bazaDanych.defaultSetting.ReadSectionOpcje(te.ToString(), "group", "-1"));
				b.indexOnGroup = int.Parse(Program.bazaDanych.defaultSetting.ReadSectionOpcje(te.ToString(), "indexOfGroup", "0"));
				b.image = generateImage(te, res > 0, res, Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(te), GetTreeID);
				b.Text = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(te);
				if (res > 0)
					badanieZrobione.listaBadan.Add(b);
				else
					badaniaNieZrobione.listaBadan.Add(b);
				badaniaAll.listaBadan.Add(b);
			}
		}

		/// <summary>
		/// The main form builds a new gallery from the completed tiles; it replaces the stored one
		/// and starts with nothing selected.
		/// </summary>
		private void SetGaleryOnMainFormRibbon()
		{
			_galeriaRibbona = Program.mainForm.generateGalery(badanieZrobione.ListaObrazow);
			_galeriaRibbona.SelectedIndex = -1;
			_galeriaRibbona.Gallery.Update();
		}

		/// <summary>
		/// Done entries get a 200x50 tile with gradient background, icon, title, result count and
		/// border; others get a 32x32 bitmap with the bare icon at the origin, so a larger icon is
		/// cropped. A missing icon falls back to IkonyProtokolow.empty.png.
		/// </summary>
		private Image generateImage(TableAndElements element, bool zrobiony, int iloscWynikow, string text, long NodeId)
		{
			int newWidth;
			int newHeight;
			if (zrobiony)
			{
				newWidth = imageBigWidth;
				newHeight = imageBigHeight;
			}
			else
			{
				newWidth = imageMiniWidth;
				newHeight = imageMiniHeight;
			}
			System.Drawing.Drawing2D.GraphicsPath p = new System.Drawing.Drawing2D.GraphicsPath();
			p.AddRectangle(new System.Drawing.Rectangle(0, 0, newWidth - 1, newHeight - 1));
			System.Drawing.Bitmap finalBitmap;
			System.Drawing.Drawing2D.PathGradientBrush pthGrBrush = new System.Drawing.Drawing2D.PathGradientBrush(p);
			pthGrBrush.CenterColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.GridHeaderColumnList, PaletteState.CheckedNormal);
			pthGrBrush.SurroundColors = new Color[] { Program.kryptonManager.GlobalPalette.GetBackColor2(PaletteBackStyle.GridHeaderColumnList, PaletteState.CheckedNormal) };
			pthGrBrush.SurroundColors = new Color[] { Color.White };
			// The centre colour covers 96% by 88% of the rectangle, so the gradient shows only as
			// a thin edge.
			pthGrBrush.FocusScales = new PointF(.96f, .88f);

			finalBitmap = new System.Drawing.Bitmap(newWidth, newHeight);

			Graphics g = Graphics.FromImage(finalBitmap);

			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

			Image originalImage = Zasoby.LoadImage("IkonyProtokolow." + element.ToString() + ".png");
			if (originalImage == null)
				originalImage = Zasoby.LoadImage("IkonyProtokolow.empty.png");
			if (zrobiony)
			{
				// A new Graphics has an infinite clip region, so this fills the whole bitmap.
				g.FillRegion(pthGrBrush, g.Clip);
				// The icon sits a third of the way down the free height: a 32 px icon on a 50 px
				// tile goes to y = (50 - 32) / 3 = 6.
				g.DrawImage(originalImage, 2, (newHeight - originalImage.Height) / 3, originalImage.Width, originalImage.Height);

				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Near;
				sf.FormatFlags |= StringFormatFlags.DisplayFormatControl;
				sf.LineAlignment = StringAlignment.Near;
				sf.Trimming = StringTrimming.EllipsisWord;

				// The title fills the area right of the icon: with a 32 px icon, x = 34 and width
				// = 200 - 32 - 2 = 166, trimmed at a word with an ellipsis.
				g.DrawString(text, Program.kryptonManager.GlobalPalette.GetContentShortTextFont(PaletteContentStyle.ButtonGalleryText, PaletteState.Normal), new SolidBrush(Program.kryptonManager.GlobalPalette.GetContentShortTextColor1(PaletteContentStyle.ButtonGalleryText, PaletteState.Normal)),
					new RectangleF(originalImage.Width + 2, 0, (finalBitmap.Width - originalImage.Width - 2), finalBitmap.Height), sf);

				sf.Alignment = StringAlignment.Near;
				sf.LineAlignment = StringAlignment.Far;
				// The count goes in the bottom-left corner, in the band from y = 35 to 50 of a 50
				// px tile.
				if (iloscWynikow > 0)
					g.DrawString(iloscWynikow.ToString(), Program.kryptonManager.GlobalPalette.GetContentShortTextFont(PaletteContentStyle.ButtonGalleryText, PaletteState.Normal), new SolidBrush(Program.kryptonManager.GlobalPalette.GetContentShortTextColor2(PaletteContentStyle.ButtonGalleryText, PaletteState.Normal)),
						new RectangleF(0, finalBitmap.Height * .7f, finalBitmap.Width, finalBitmap.Height * .3f), sf);
				g.DrawRectangle(new Pen(Program.kryptonManager.GlobalPalette.GetBorderColor1(PaletteBorderStyle.GridHeaderColumnList, PaletteState.CheckedNormal), 1),
					0, 0, finalBitmap.Width - 1, finalBitmap.Height - 1);
			}
			else
			{
				g.DrawImage(originalImage, 0, 0, originalImage.Width, originalImage.Height);
			}
			g.Flush();
			g.Dispose();
			return finalBitmap;
		}

		/// <summary>
		/// Returns a new, muted grey copy; the caller owns it. Each channel gets the
		/// 0.299/0.587/0.114 luminance mix, 0.2 is taken off its own weight and 0.2 added as an
		/// offset. White stays white (1.0 - 0.2 + 0.2), black becomes 0.2 grey, and pure red gives
		/// R 0.299 and G, B 0.499. Alpha is unchanged.
		/// </summary>
		private static Bitmap MakeGrayscale(Bitmap original)
		{
			Bitmap finalWouldBeGray = new Bitmap(original.Width, original.Height);

			Graphics graphicsWouldBeGray = Graphics.FromImage(finalWouldBeGray);

			float rModulator = -.2f;
			float gModulator = .2f;


			System.Drawing.Imaging.ColorMatrix ourMatrix = new System.Drawing.Imaging.ColorMatrix(new float[][]{
				new float[]{0.299f + rModulator, 0.299f, 0.299f, 0, 0},
				new float[]{0.587f, 0.587f + rModulator, 0.587f, 0, 0},
				new float[]{0.114f, 0.114f, 0.114f + rModulator, 0, 0},
				new float[]{0, 0, 0, 1, 0},
				new float[]{gModulator,gModulator,gModulator, 0 , 1}});

			System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();

			attributes.ClearColorMatrix();
			attributes.SetColorMatrix(ourMatrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);

			graphicsWouldBeGray.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
				0, 0, original.Width, original.Height, System.Drawing.GraphicsUnit.Pixel, attributes);

			graphicsWouldBeGray.Dispose();
			return finalWouldBeGray;
		}

		/// <summary>
		/// The gallery most recently set by SetGaleryOnMainFormRibbon.
		/// </summary>
		public KryptonRibbonGroupGallery galeriaRibbona
		{
			get { return _galeriaRibbona; }
		}

		/// <summary>
		/// The handler is detached while rebuilding so that setting SelectedItem doesn't trigger
		/// navigation. Each path entry is nested under the previous one, so the path must run from
		/// the outermost ancestor to the object; the last one, tagged with its TREk_1_ID, is
		/// selected. An empty path leaves the root selected.
		/// </summary>
		private void FillAndSetAdresBar()
		{
			AdresBar.SelectedItemChanged -= new EventHandler(AdresBar_SelectedItemChanged);
			AdresBar.RootItem.Items.Clear();
			AdresBar.RootItem.ShortText = "";
			List<ProtocolClassTree.TreeObject> path = Program.protokol.ObiectTree.GetFullPathTo(GetTreeID);
			KryptonBreadCrumbItem current = AdresBar.RootItem;
			for (int c = 0; c < path.Count; c++)
			{
				KryptonBreadCrumbItem newItem = new KryptonBreadCrumbItem();
				newItem.Tag = path[c].TREk_1_ID;
				newItem.ShortText = path[c].name;
				current.Items.Add(newItem);
				current = newItem;
			}
			AdresBar.SelectedItem = current;
			AdresBar.SelectedItemChanged += new EventHandler(AdresBar_SelectedItemChanged);
		}

		/// <summary>
		/// A node with a null Tag marks a table or attachment. When such a node (or the untagged
		/// root) is selected, the chain is rebuilt first, so the new node replaces it instead of
		/// nesting under it. Line breaks in titles become spaces. The handler is attached here, but
		/// selecting a null-tagged non-root node makes it do nothing.
		/// </summary>
		private void AddNodeToAdresBar(string text)
		{
			KryptonBreadCrumbItem newItem = new KryptonBreadCrumbItem();
			newItem.Tag = null;
			newItem.ShortText = text.Replace('\n', ' ');

			if (AdresBar.SelectedItem.Tag == null)
				FillAndSetAdresBar();

			AdresBar.SelectedItem.Items.Add(newItem);
			AdresBar.SelectedItem = newItem;
		}

		/// <summary>
		/// The bar is disabled while handling so that further clicks are blocked. Root closes the
		/// main child window and clears the current tree id. The item for this object goes back to
		/// the overview; any other ancestor sets the tree's current id to its id string. Exceptions
		/// are swallowed and the bar is always re-enabled.
		/// </summary>
		private void AdresBar_SelectedItemChanged(object sender, EventArgs e)
		{
			try
			{
				AdresBar.Enabled = false;
				if (AdresBar.SelectedItem == AdresBar.RootItem)
				{
					Program.mainForm.kontrolkaChild.ZamknijOknoDziecka();
					Program.protokol.ObiectTree.CurrentTREk_1_ID = null;
				}
				if (AdresBar.SelectedItem != null && AdresBar.SelectedItem.Tag != null)
				{
					if (object.Equals(GetTreeID, AdresBar.SelectedItem.Tag))
					{
						LoadBadaniaControl();
					}
					else
						Program.protokol.ObiectTree.CurrentTREk_1_ID = AdresBar.SelectedItem.Tag.ToString();
				}
			}
			catch (Exception)
			{
			}
			AdresBar.Enabled = true;
		}
	}
}
