/*
 * Keeps the object tree beside the label canvas in step with the controller's object list, and
 * turns clicks on tree nodes into canvas selection, property dialogs, deletion and conversion
 * between fixed and variable text. refrescarArbolObjetosTree rebuilds the tree as one root node
 * named after the format, with one child per object, each tagged with the object's intIdOrden and
 * coloured by canvas bounds and printability. Several handlers map a node back to its object by
 * the node's displayed text through SeleccionarObjetoDelCanvasporNombre, so node text and object
 * names must stay in step; deletion uses the node Tag instead. nodoSeleccionado, written on every
 * node click, is read by the AfterSelect handler to reselect the clicked node. Conversions and the
 * properties menu call refrescarArbolObjetosTree afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Rebuilds the tree from lista only when a format name is set; with strNombreFormato null
		/// the existing nodes are left as they are, but the dongle check and ResumeLayout still
		/// run.
		/// </summary>
		private void refrescarArbolObjetosTree(List<BaseObject> lista)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			// Layout is suspended for the whole rebuild and resumed at the end on both paths, so
			// the nodes are not laid out one by one as they are added.
			SuspendLayout();
			if (strNombreFormato != null)
			{
				treeObjects.Nodes.Clear();
				// The image order fixes the indexes used elsewhere in this class: 0 is the blank
				// image, 1 is the root icon, 8 is the shape sidebar image and 13 is the last one
				// added; SeleccionarObjetoArbol and the SelectedImageIndex below rely on 13.
				ImageList imageList = new ImageList();
				imageList.Images.Add(Resources.none);
				imageList.Images.Add(Resources.BRIRITOR);
				imageList.Images.Add(Resources.Sidebar_FixedText);
				imageList.Images.Add(Resources.Sidebar_VariableText);
				imageList.Images.Add(Resources.Sidebar_Counter);
				imageList.Images.Add(Resources.Sidebar_DateTime);
				imageList.Images.Add(Resources.Sidebar_Formaula);
				imageList.Images.Add(Resources.Sidebar_Barcode);
				imageList.Images.Add(Resources.Sidebar_Shape);
				imageList.Images.Add(Resources.Sidebar_Frame);
				imageList.Images.Add(Resources.Sidebar_Picture);
				imageList.Images.Add(Resources.Sidebar_TurnText);
				imageList.Images.Add(Resources.baliza_inactiva);
				imageList.Images.Add(Resources.baliza_verda);
				// The new list is attached before the old one is disposed, so the tree never
				// points at a disposed ImageList; on the first call there is no old list and
				// nothing is disposed.
				ImageList oldImageList = treeObjects.ImageList;
				treeObjects.ImageList = imageList;
				if (oldImageList != null)
				{
					oldImageList.Dispose();
				}
				string text = "";
				// Long format names are cut for the root node, e.g. a 25-character name becomes
				// its first 20 characters plus " ...", while a name of 20 characters or fewer is
				// shown whole.
				text = ((strNombreFormato.Length > 20) ? (strNombreFormato.Substring(0, 20) + " ...") : strNombreFormato);
				TreeNode treeNode = treeObjects.Nodes.Add(text);
				// Each child node gets its object's intIdOrden as Tag; the root has no Tag, which
				// is how the click and select handlers tell object nodes from the root.
				foreach (BaseObject item in lista)
				{
					string text2 = "";
					// Literal text without a Name is shown as "Text" plus its order id, e.g.
					// "Text4", but unlike barcodes, lines, frames and images the generated name is
					// not written back to the object.
					if (item is iLiteralObject)
					{
						text2 = ((item.Name != null) ? item.Name : ("Text" + item.intIdOrden));
						// Node colour rule used by every branch: red when the canvas reports the
						// object out of bounds, otherwise dark blue, turned light slate gray when
						// Printable is set to anything other than "YES" in any letter case.
						if (canvas.getOutOfCanvas(item.intIdOrden))
						{
							TreeNode treeNode2 = treeNode.Nodes.Add(text2.ToString());
							treeNode2.ForeColor = Color.Red;
							treeNode2.Tag = item.intIdOrden;
						}
						else
						{
							TreeNode treeNode3 = treeNode.Nodes.Add(text2.ToString());
							treeNode3.ForeColor = Color.DarkBlue;
							treeNode3.Tag = item.intIdOrden;
							if (item.Printable != null && item.Printable.ToString().ToUpper() != "YES")
							{
								treeNode3.ForeColor = Color.LightSlateGray;
							}
						}
					}
					else if (item is TextVariableAplink)
					{
						// Variable text is listed by its variable name rather than its Name, which
						// is the value SeleccionarObjetoDelCanvasporNombre matches first for
						// variable objects.
						text2 = ((item as iVariableObject).NombreVariable ?? string.Empty);
						if (canvas.getOutOfCanvas(item.intIdOrden))
						{
							TreeNode treeNode4 = treeNode.Nodes.Add(text2.ToString());
							treeNode4.ForeColor = Color.Red;
							treeNode4.Tag = item.intIdOrden;
						}
						else
						{
							TreeNode treeNode5 = treeNode.Nodes.Add(text2.ToString());
							treeNode5.ForeColor = Color.DarkBlue;
							treeNode5.Tag = item.intIdOrden;
							if (item.Printable != null && item.Printable.ToString().ToUpper() != "YES")
							{
								treeNode5.ForeColor = Color.LightSlateGray;
							}
						}
					}
					else if (item is iCounterObject)
					{
						text2 = ((item as iCounterObject).NombreVariable ?? string.Empty);
						if (canvas.getOutOfCanvas(item.intIdOrden))
						{
							TreeNode treeNode6 = treeNode.Nodes.Add(text2.ToString());
							treeNode6.ForeColor = Color.Red;
							treeNode6.Tag = item.intIdOrden;
						}
						else
						{
							TreeNode treeNode7 = treeNode.Nodes.Add(text2.ToString());
							treeNode7.ForeColor = Color.DarkBlue;
							treeNode7.Tag = item.intIdOrden;
							if (item.Printable != null && item.Printable.ToString().ToUpper() != "YES")
							{
								treeNode7.ForeColor = Color.LightSlateGray;
							}
						}
					}
					else if (item is iDateTimeObject)
					{
						text2 = ((item as iDateTimeObject).NombreVariable ?? string.Empty);
						if (canvas.getOutOfCanvas(item.intIdOrden))
						{
							TreeNode treeNode8 = treeNode.Nodes.Add(text2.ToString());
							treeNode8.ForeColor = Color.Red;
							treeNode8.Tag = item.intIdOrden;
						}
						else
						{
							TreeNode treeNode9 = treeNode.Nodes.Add(text2.ToString());
							treeNode9.ForeColor = Color.DarkBlue;
							treeNode9.Tag = item.intIdOrden;
							if (item.Printable != null && item.Printable.ToString().ToUpper() != "YES")
							{
								treeNode9.ForeColor = Color.LightSlateGray;
							}
						}
					}
					// This check starts a separate if/else chain instead of continuing the one
					// above, so an object matching a type from the first chain and one from this
					// chain gets a node from each.
					if (item is TextTurnoAplink)
					{
						text2 = ((item.Name != null) ? item.Name : ("Turn" + item.intIdOrden));
						if (canvas.getOutOfCanvas(item.intIdOrden))
						{
							TreeNode treeNode10 = treeNode.Nodes.Add(text2.ToString());
							treeNode10.ForeColor = Color.Red;
							treeNode10.Tag = item.intIdOrden;
						}
						else
						{
							TreeNode treeNode11 = treeNode.Nodes.Add(text2.ToString());
							treeNode11.ForeColor = Color.DarkBlue;
							treeNode11.Tag = item.intIdOrden;
							if (item.Printable != null && item.Printable.ToString().ToUpper() != "YES")
							{
								treeNode11.ForeColor = Color.LightSlateGray;
							}
						}
					}
					else if (item is TextFormulaAplink)
					{
						// Formula text is listed by FormulaName, which
						// SeleccionarObjetoDelCanvasporNombre only checks after Name has failed to
						// match.
						text2 = ((item as TextFormulaAplink).FormulaName ?? string.Empty);
						if (canvas.getOutOfCanvas(item.intIdOrden))
						{
							TreeNode treeNode12 = treeNode.Nodes.Add(text2.ToString());
							treeNode12.ForeColor = Color.Red;
							treeNode12.Tag = item.intIdOrden;
						}
						else
						{
							TreeNode treeNode13 = treeNode.Nodes.Add(text2.ToString());
							treeNode13.Tag = item.intIdOrden;
							treeNode13.ForeColor = Color.DarkBlue;
							if (item.Printable != null && item.Printable.ToString().ToUpper() != "YES")
							{
								treeNode13.ForeColor = Color.LightSlateGray;
							}
						}
					}
					else if (item is iBarcodeObject)
					{
						// Unnamed barcodes receive a generated name such as "Barcode7" and it is
						// stored on the object, so later name lookups from the tree find it;
						// lines, frames and images below do the same with their own prefixes.
						if (item.Name == null)
						{
							text2 = "Barcode" + item.intIdOrden;
							item.Name = text2;
						}
						else
						{
							text2 = item.Name;
						}
						if (canvas.getOutOfCanvas(item.intIdOrden))
						{
							TreeNode treeNode14 = treeNode.Nodes.Add(text2.ToString());
							treeNode14.ForeColor = Color.Red;
							treeNode14.Tag = item.intIdOrden;
						}
						else
						{
							TreeNode treeNode15 = treeNode.Nodes.Add(text2.ToString());
							treeNode15.ForeColor = Color.DarkBlue;
							treeNode15.Tag = item.intIdOrden;
							if (item.Printable != null && item.Printable != null && item.Printable.ToString().ToUpper() != "YES")
							{
								treeNode15.ForeColor = Color.LightSlateGray;
							}
						}
					}
					else if (item is LineAplink)
					{
						if (item.Name == null)
						{
							text2 = "Line" + item.intIdOrden;
							item.Name = text2;
						}
						else
						{
							text2 = item.Name;
						}
						if (canvas.getOutOfCanvas(item.intIdOrden))
						{
							TreeNode treeNode16 = treeNode.Nodes.Add(text2.ToString());
							treeNode16.ForeColor = Color.Red;
							treeNode16.Tag = item.intIdOrden;
						}
						else
						{
							TreeNode treeNode17 = treeNode.Nodes.Add(text2.ToString());
							treeNode17.ForeColor = Color.DarkBlue;
							treeNode17.Tag = item.intIdOrden;
							if (item.Printable != null && item.Printable.ToString().ToUpper() != "YES")
							{
								treeNode17.ForeColor = Color.LightSlateGray;
							}
						}
					}
					else if (item is FrameAplink)
					{
						if (item.Name == null)
						{
							text2 = "Frame" + item.intIdOrden;
							item.Name = text2;
						}
						else
						{
							text2 = item.Name;
						}
						if (canvas.getOutOfCanvas(item.intIdOrden))
						{
							TreeNode treeNode18 = treeNode.Nodes.Add(text2.ToString());
							treeNode18.ForeColor = Color.Red;
							treeNode18.Tag = item.intIdOrden;
							treeNode.ImageIndex = 8;
						}
						else
						{
							TreeNode treeNode19 = treeNode.Nodes.Add(text2.ToString());
							treeNode19.ForeColor = Color.DarkBlue;
							treeNode19.Tag = item.intIdOrden;
							if (item.Printable != null && item.Printable.ToString().ToUpper() != "YES")
							{
								treeNode19.ForeColor = Color.LightSlateGray;
							}
						}
					}
					else if (item is ImageObject)
					{
						if (item.Name == null)
						{
							text2 = "Image" + item.intIdOrden;
							item.Name = text2;
						}
						else
						{
							text2 = item.Name;
						}
						if (canvas.getOutOfCanvas(item.intIdOrden))
						{
							TreeNode treeNode20 = treeNode.Nodes.Add(text2.ToString());
							treeNode20.ForeColor = Color.Red;
							treeNode20.Tag = item.intIdOrden;
						}
						else
						{
							TreeNode treeNode21 = treeNode.Nodes.Add(text2.ToString());
							treeNode21.ForeColor = Color.DarkBlue;
							treeNode21.Tag = item.intIdOrden;
							if (item.Printable != null && item.Printable.ToString().ToUpper() != "YES")
							{
								treeNode21.ForeColor = Color.LightSlateGray;
							}
						}
					}
				}
				// ExpandAll runs after every child is added so the single root shows all objects
				// at once.
				treeObjects.ExpandAll();
				treeNode.ImageIndex = 1;
				treeObjects.SelectedImageIndex = 13;
				// Nodes for objects already selected on the canvas are marked again, since
				// clearing the tree removed the previous nodes and their state.
				for (int i = 0; i < canvas.SelectedObjects.Length; i++)
				{
					SeleccionarNodos(canvas.SelectedObjects[i], treeObjects.Nodes[0]);
				}
			}
			// Runs whether or not the tree was rebuilt.
			MirarVersiondongleYMultihead();
			ResumeLayout();
			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}

		/// <summary>
		/// A double click opens the properties dialog for the object whose name matches the node
		/// text; the root node's text normally matches no object, giving id 0.
		/// </summary>
		private void treeObjects_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			if (e.Node != null)
			{
				long id = SeleccionarObjetoDelCanvasporNombre(e.Node.Text);
				Handle_ObjectProperties(id);
			}
			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}

		private void treeObjects_Click(object sender, EventArgs e)
		{
		}

		private void treeObjects_MouseDown(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Records the clicked node in nodoSeleccionado for treeObjects_AfterSelect, then on a
		/// right click over an object node builds a context menu with properties, delete and, for
		/// fixed or variable text only, the matching conversion entry.
		/// </summary>
		private void treeObjects_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			nodoSeleccionado = e.Node;
			// Requiring a Tag keeps the menu off the root node; the tree must also already have a
			// selected node before the clicked node is made current.
			if (e.Button == MouseButtons.Right && e.Node != null && e.Node.Tag != null && treeObjects.SelectedNode != null)
			{
				treeObjects.SelectedNode = e.Node;
				ContextMenu contextMenu = new ContextMenu();
				MenuItem menuItem = new MenuItem();
				MenuItem menuItem2 = new MenuItem();
				MenuItem menuItem3 = new MenuItem();
				MenuItem menuItem4 = new MenuItem();
				menuItem.Text = ctrl.Traductor("Frm_Main_Object_properties");
				menuItem2.Text = ctrl.Traductor("Frm_Import_Delete_Format_Import");
				menuItem4.Text = ctrl.Traductor("Frm_Variable_to_Fixed");
				menuItem3.Text = ctrl.Traductor("Frm_Fixed_to_Variable");
				contextMenu.MenuItems.Add(menuItem);
				contextMenu.MenuItems.Add(menuItem2);
				if (e.Node.Tag != null)
				{
					try
					{
						// The type check uses the Tag id, while the conversion id is resolved from
						// the node text; a failed lookup is logged and the menu is still shown
						// with its first two entries.
						LabelObject @object = ctrl.getObject(Convert.ToInt64(e.Node.Tag));
						if (@object.CanvasObject is TextLiteralAplink)
						{
							contextMenu.MenuItems.Add(menuItem3);
							// The id is captured now so the conversion acts on the object under
							// the right click even if the selection changes before the entry is
							// chosen.
							long id = SeleccionarObjetoDelCanvasporNombre(treeObjects.SelectedNode.Text);
							menuItem3.Click += delegate(object sender1, EventArgs e1)
							{
								Tree_ChangeTextToVariable(sender1, e1, id);
							};
						}
						else if (@object.CanvasObject is TextVariableAplink)
						{
							contextMenu.MenuItems.Add(menuItem4);
							long id = SeleccionarObjetoDelCanvasporNombre(treeObjects.SelectedNode.Text);
							menuItem4.Click += delegate(object sender1, EventArgs e1)
							{
								Tree_ChangeVariableToText(sender1, e1, id);
							};
						}
					}
					catch (Exception ex)
					{
						Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
					}
				}
				// The cursor point is raised by 30 pixels and converted through treeDataSources
				// before being shown relative to tabsCanvas.
				Point p = new Point(Cursor.Position.X, Cursor.Position.Y - 30);
				contextMenu.Show(tabsCanvas, treeDataSources.PointToClient(p));
				menuItem2.Click += mnuItemDelete_Click;
				menuItem.Click += mnuItemPropertie_Click;
			}
			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}

		/// <summary>
		/// Replaces a variable text object with a fixed text clone and opens the fixed text
		/// properties for it; any other object type only shows a message naming its kind, and the
		/// tree is refreshed either way.
		/// </summary>
		private void Tree_ChangeVariableToText(object sender, EventArgs e, long idObject)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			try
			{
				Log.Info("tree_ChangeObjectVariables_Text");
				if (ctrl.getObject(idObject) != null)
				{
					LabelObject @object = ctrl.getObject(idObject);
					if (@object.CanvasObject != null && @object.CanvasObject is TextVariableAplink)
					{
						// The clone gets a new name from the count of existing objects of its
						// type, e.g. a count of 3 gives "Text3"; its current text also becomes
						// TextOrigen.
						TextLiteralAplink textLiteralAplink = ((TextObject)@object.CanvasObject).CloneText();
						int num = ctrl.contarPorTiposDeObjetos(textLiteralAplink.GetType());
						textLiteralAplink.Name = "Text" + num;
						textLiteralAplink.text = textLiteralAplink.text;
						textLiteralAplink.TextOrigen = textLiteralAplink.text;
						PropiedadesTextoLiteral("textliteralaplink", textLiteralAplink, textLiteralAplink.intIdOrden);
					}
					else if (@object.CanvasObject != null && @object.CanvasObject is TextVariableAplink)
					{
						frmMensajeUnicoOk frmMensajeUnicoOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Change_Text_to_Var_IS_VAR"), 2, verBotonOk: true, verNoMostrarMas: false, "", 0, "");
						frmMensajeUnicoOk.ShowDialog();
					}
					else
					{
						// The switch compares full type names as strings, so a renamed or moved
						// type falls through and leaves the label empty in the message.
						string text = string.Empty;
						switch (@object.CanvasObject.GetType().ToString())
						{
						case "BRIRITOR.Editor.Domain.TextDateTimeAplink":
							text = ctrl.Traductor("Frm_Main_Datetime_Menu");
							break;
						case "BRIRITOR.Editor.Domain.BarcodeFormulaAplink":
							text = ctrl.Traductor("Frm_Main_Barcode_Menu");
							break;
						case "BRIRITOR.Editor.Domain.ImageAplink":
							text = ctrl.Traductor("Frm_Main_Picture_Menu");
							break;
						case "BRIRITOR.Editor.Domain.TextCounterAplink":
							text = ctrl.Traductor("Frm_Main_Name_counter");
							break;
						case "BRIRITOR.Editor.Domain.TextFormulaAplink":
							text = ctrl.Traductor("Frm_Main_Formula_Menu");
							break;
						case "BRIRITOR.Editor.Domain.TextRichObject":
							text = ctrl.Traductor("Frm_RichText_Titulo_Texto_Enriquecido");
							break;
						case "BRIRITOR.Editor.Domain.TextTurnoAplink":
							text = ctrl.Traductor("Frm_Main_Turn");
							break;
						}
						// The translated message is a format string whose placeholder receives the
						// object kind chosen above.
						frmMensajeUnicoOk frmMensajeUnicoOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), string.Format(ctrl.Traductor("Frm_Change_Text_to_Var_No_Change"), text), 2, verBotonOk: true, verNoMostrarMas: false, "", 0, "");
						frmMensajeUnicoOk.ShowDialog();
					}
					refrescarArbolObjetosTree();
				}
			}
			catch (Exception ex)
			{
				Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
			}
			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}

		/// <summary>
		/// Mirror of Tree_ChangeVariableToText: a fixed text object is cloned into a variable text
		/// object and opened in the variable text properties; other types only get the message.
		/// </summary>
		private void Tree_ChangeTextToVariable(object sender, EventArgs e, long idObject)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			try
			{
				Log.Info("tree_ChangeObjectText_Variable");
				if (ctrl.getObject(idObject) != null)
				{
					LabelObject @object = ctrl.getObject(idObject);
					if (@object.CanvasObject != null && @object.CanvasObject is TextLiteralAplink)
					{
						TextVariableAplink textVariableAplink = ((TextObject)@object.CanvasObject).CloneVariable();
						// The count of existing variable text objects names both the object and
						// its variable, e.g. 2 gives Name and NombreVariable "Var2", and the fixed
						// text becomes the variable's value.
						int num = ctrl.contarPorTiposDeObjetos(textVariableAplink.GetType());
						textVariableAplink.Name = "Var" + num;
						textVariableAplink.NombreVariable = "Var" + num;
						textVariableAplink.ValueVariable = textVariableAplink.text;
						PropiedadesTextoVariable("textvariableaplink", textVariableAplink, textVariableAplink.intIdOrden);
					}
					else if (@object.CanvasObject != null && @object.CanvasObject is TextLiteralAplink)
					{
						frmMensajeUnicoOk frmMensajeUnicoOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Change_Text_to_Var_IS_VAR"), 2, verBotonOk: true, verNoMostrarMas: false, "", 0, "");
						frmMensajeUnicoOk.ShowDialog();
					}
					else
					{
						string text = string.Empty;
						switch (@object.CanvasObject.GetType().ToString())
						{
						case "BRIRITOR.Editor.Domain.TextDateTimeAplink":
							text = ctrl.Traductor("Frm_Main_Datetime_Menu");
							break;
						case "BRIRITOR.Editor.Domain.BarcodeFormulaAplink":
							text = ctrl.Traductor("Frm_Main_Barcode_Menu");
							break;
						case "BRIRITOR.Editor.Domain.ImageAplink":
							text = ctrl.Traductor("Frm_Main_Picture_Menu");
							break;
						case "BRIRITOR.Editor.Domain.TextCounterAplink":
							text = ctrl.Traductor("Frm_Main_Name_counter");
							break;
						case "BRIRITOR.Editor.Domain.TextFormulaAplink":
							text = ctrl.Traductor("Frm_Main_Formula_Menu");
							break;
						case "BRIRITOR.Editor.Domain.TextRichObject":
							text = ctrl.Traductor("Frm_RichText_Titulo_Texto_Enriquecido");
							break;
						case "BRIRITOR.Editor.Domain.TextTurnoAplink":
							text = ctrl.Traductor("Frm_Main_Turn");
							break;
						}
						frmMensajeUnicoOk frmMensajeUnicoOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), string.Format(ctrl.Traductor("Frm_Change_Text_to_Var_No_Change"), text), 2, verBotonOk: true, verNoMostrarMas: false, "", 0, "");
						frmMensajeUnicoOk.ShowDialog();
					}
					refrescarArbolObjetosTree();
				}
			}
			catch
			{
			}
			// Exceptions from the conversion are swallowed without a log entry, unlike the other
			// handlers here, so only this exit trace marks the call.
			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}

		/// <summary>
		/// Opens properties for the selected node's object by name, then rebuilds the tree so an
		/// edited name or printability shows up; a missing selection throws and is logged.
		/// </summary>
		private void mnuItemPropertie_Click(object sender, EventArgs e)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			try
			{
				long id = SeleccionarObjetoDelCanvasporNombre(treeObjects.SelectedNode.Text);
				Handle_ObjectProperties(id);
				refrescarArbolObjetosTree();
			}
			catch (Exception ex)
			{
				Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
			}
		}

		private void mnuItemDelete_Click(object sender, EventArgs e)
		{
			try
			{
				// The Tag is converted to a 16-bit value, so an order id above 32767 throws and is
				// caught and logged, leaving the object in place.
				long idObject = Convert.ToInt16(treeObjects.SelectedNode.Tag);
				// The object is removed from the controller list before the canvas, which is
				// redrawn, and the tree is rebuilt from scratch afterwards so node Tags match the
				// new order values.
				ctrl.deleteObjectToList(idObject);
				canvas.RemoveItem(idObject, true);
				refrescarArbolObjetosTree();
			}
			catch (Exception ex)
			{
				Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
			}
			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}

		/// <summary>
		/// Clears the canvas selection, then selects on the canvas the object of the current tree
		/// node and, if one was recorded, the node last clicked with the mouse, painting each
		/// selected node Moccasin.
		/// </summary>
		private void treeObjects_AfterSelect(object sender, TreeViewEventArgs e)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			// Grandchild nodes get image 0 here; background colours set earlier are not reset here
			// and remain until the tree is rebuilt.
			canvas.UnselectAllItems();
			for (int i = 0; i < treeObjects.Nodes.Count; i++)
			{
				TreeNode treeNode = treeObjects.Nodes[i];
				for (int j = 0; j < treeNode.Nodes.Count; j++)
				{
					TreeNode treeNode2 = treeNode.Nodes[j];
					for (int k = 0; k < treeNode2.Nodes.Count; k++)
					{
						treeNode2.Nodes[k].ImageIndex = 0;
					}
				}
			}
			if (treeObjects.SelectedNode != null && treeObjects.SelectedNode.Tag != null)
			{
				treeObjects.SelectedNode.BackColor = Color.Moccasin;
				// The canvas is given the id from a name lookup narrowed to int, not the node Tag,
				// so a node whose text matches no object selects id 0.
				canvas.SelectItem(Convert.ToInt32(SeleccionarObjetoDelCanvasporNombre(treeObjects.SelectedNode.Text)));
			}
			// nodoSeleccionado comes from the last NodeMouseClick and takes priority by being
			// applied last, becoming both the tree selection and a canvas selection.
			if (nodoSeleccionado != null && nodoSeleccionado.Tag != null)
			{
				treeObjects.SelectedNode = nodoSeleccionado;
				canvas.SelectItem(Convert.ToInt32(SeleccionarObjetoDelCanvasporNombre(nodoSeleccionado.Text)));
				nodoSeleccionado.BackColor = Color.Moccasin;
			}
			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}

		/// <summary>
		/// Scans the whole object collection comparing names case-insensitively and returns the
		/// intIdOrden of the last match, or 0 when nothing matches; with duplicate names the later
		/// object wins.
		/// </summary>
		private long SeleccionarObjetoDelCanvasporNombre(string nombre)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			long result = 0L;
			for (int i = 0; i < ctrl.ColeccionDeObjetos.getObjectCollection().Count; i++)
			{
				// Variable objects are matched on NombreVariable when it is set and fall back to
				// Name only when it is null, so a variable listed by its variable name is found
				// even when its Name differs.
				if (ctrl.ColeccionDeObjetos.getObjectCollection()[i] is iVariableObject)
				{
					if (((iVariableObject)(object)ctrl.ColeccionDeObjetos.getObjectCollection()[i]).NombreVariable != null)
					{
						if (((iVariableObject)(object)ctrl.ColeccionDeObjetos.getObjectCollection()[i]).NombreVariable.ToLower().Equals(nombre.ToLower()))
						{
							result = ctrl.ColeccionDeObjetos.getObjectCollection()[i].intIdOrden;
						}
					}
					else if (ctrl.ColeccionDeObjetos.getObjectCollection()[i].Name != null && ctrl.ColeccionDeObjetos.getObjectCollection()[i].Name.ToLower().Equals(nombre.ToLower()))
					{
						result = ctrl.ColeccionDeObjetos.getObjectCollection()[i].intIdOrden;
					}
				}
				else if (ctrl.ColeccionDeObjetos.getObjectCollection()[i].Name != null)
				{
					if (ctrl.ColeccionDeObjetos.getObjectCollection()[i].Name.ToLower().Equals(nombre.ToLower()))
					{
						result = ctrl.ColeccionDeObjetos.getObjectCollection()[i].intIdOrden;
					}
					else if (ctrl.ColeccionDeObjetos.getObjectCollection()[i] is iFormulaObject && ((iFormulaObject)(object)ctrl.ColeccionDeObjetos.getObjectCollection()[i]).FormulaName.ToLower().Equals(nombre.ToLower()))
					{
						result = ctrl.ColeccionDeObjetos.getObjectCollection()[i].intIdOrden;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Same action as the double-click handler, but only when a node is selected.
		/// </summary>
		private void Propiedades_Arbol_Click_Tree(object sender, EventArgs e)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			if (treeObjects.SelectedNode != null)
			{
				long id = SeleccionarObjetoDelCanvasporNombre(treeObjects.SelectedNode.Text);
				Handle_ObjectProperties(id);
			}
			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}

		/// <summary>
		/// Walks the third level of the tree, giving image 13 to nodes whose Tag equals id and
		/// image 0 to the rest, and sets the Tag of every tagged node it visits to id; it returns
		/// null on both the normal and the exception path.
		/// </summary>
		private TreeNode SeleccionarObjetoArbol(long id, TreeNode node)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			try
			{
				if (treeObjects.Nodes.Count > 0)
				{
					for (int i = 0; i < treeObjects.Nodes[0].Nodes.Count; i++)
					{
						for (int j = 0; j < treeObjects.Nodes[0].Nodes[i].Nodes.Count; j++)
						{
							if (treeObjects.Nodes[0].Nodes[i].Nodes[j].Tag != null)
							{
								if (Convert.ToInt64(treeObjects.Nodes[0].Nodes[i].Nodes[j].Tag) == id)
								{
									treeObjects.Nodes[0].Nodes[i].Nodes[j].ImageIndex = 13;
									treeObjects.Nodes[0].Nodes[i].Nodes[j].Tag = id;
								}
								else
								{
									treeObjects.Nodes[0].Nodes[i].Nodes[j].ImageIndex = 0;
									treeObjects.Nodes[0].Nodes[i].Nodes[j].Tag = id;
								}
							}
						}
					}
				}
				return null;
			}
			catch
			{
				return null;
			}
		}
	}
}
