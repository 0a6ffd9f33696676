/*
 * Shows a dialog where the user picks a database file path, and sometimes a password, for a given
 * driver type. The caller reads pDriver, pRuta, pPass and SalirYGuardar after the form closes. One
 * constructor takes the driver directly. The other fills driver, path and password from a saved
 * connection text file. Accept copies the text boxes into the public fields and closes only when a
 * path is present. Cancel or Escape closes with SalirYGuardar false.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using BRIRITOR.Editor.Control.ColoresTextBox;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.External_Datasources
{
   public partial class frmSeleccionarArchivoBBDD : Form
   {
       //Variables
       public string pDriver = string.Empty;
       /// <summary>
       /// pRuta and pPass hold the values the caller uses once the form has closed through Accept.
       /// </summary>
       public string pRuta = string.Empty;
       public string pPass = string.Empty;
       /// <summary>
       /// Becomes true only when Accept closes the form with a non-empty path, so the caller should
       /// check it before using pRuta or pPass.
       /// </summary>
       public bool SalirYGuardar = false;
       public BRIRITOR.Editor.Control.ctrlPrincipal ctrl; // Control principal


       //Constructores
       public frmSeleccionarArchivoBBDD(BRIRITOR.Editor.Control.ctrlPrincipal control, string driver, string titulo)
       {
           // InitializeComponent must run first because EsconderPassword and ConfigurarIdiomas
           // touch controls that it creates.
           InitializeComponent();
           ctrl = control;
           this.pDriver = driver;
           EsconderPassword();
           ConfigurarIdiomas();
           // Runs after ConfigurarIdiomas, so the caller's titulo replaces the translated caption.
           this.Text= titulo;
       }

       public frmSeleccionarArchivoBBDD(BRIRITOR.Editor.Control.ctrlPrincipal control, bool cargarConexion, string nombreConexion, string titulo)
       {
           InitializeComponent();
           ctrl = control;
           // If the file is missing, pDriver stays empty and both text boxes stay blank.
           LeerFicheroConexion(nombreConexion);
           ConfigurarIdiomas();
           this.Text = titulo;
       }

       //Metodos iniciales
       private void ConfigurarIdiomas()
       {
           this.Text = this.Text = ctrl.Traductor("Frm_Main_Load_BBDD");
           this.lblTitle.Text = ctrl.Traductor("Frm_Load_BBDD_Select_a_BBDD");
           this.lblSelectFile.Text = ctrl.Traductor("Frm_Load_BBDD_Select_a_File");
           this.lblPassword.Text = ctrl.Traductor("Frm_Load_BBDD_Have_a_Password");

       }

       private void LeerFicheroConexion(string nombreConexion)
       {
           string ruta = Path.Combine("C:/BRIRITOR/CONNECTIONS", nombreConexion + ".txt");

           if (File.Exists(ruta))
           {
               using (StreamReader lector = new StreamReader(ruta))
               {
               this.pDriver = lector.ReadLine();
               // Matching ignores case. An unrecognised driver leaves both text boxes empty.
               switch (this.pDriver.ToLower())
               {
                   case "excel":
                       lector.ReadLine();
                       lector.ReadLine();
                       this.txtRuta.Text = lector.ReadLine();
                       // Only this branch hides the password panel here; the other drivers keep it
                       // visible as the designer leaves it.
                       EsconderPassword();
                       lector.Close();
                       break;
                   case "csv":
                       this.txtPass.Text = lector.ReadLine();
                       lector.ReadLine();
                       this.txtRuta.Text = lector.ReadLine();
                       lector.Close();
                       break;
                   case "acces":
                       this.txtPass.Text = lector.ReadLine();
                       lector.ReadLine();
                       this.txtRuta.Text = lector.ReadLine();
                       lector.Close();
                       break;
                   case "mdf":
                       this.txtPass.Text = lector.ReadLine();
                       lector.ReadLine();
                       this.txtRuta.Text = lector.ReadLine();
                       lector.Close();
                       break;
               }
               }
           }
       }
       /// <summary>
       /// Hides the password panel for excel and csv and shows it for acces. Any other driver keeps
       /// the panel's current visibility, which is visible by default.
       /// </summary>
       private void EsconderPassword(){
           if (this.pDriver.ToLower().Equals("excel"))
           {
               this.pnlPassword.Visible=false;
           }
           else if (this.pDriver.ToLower().Equals("csv"))
           {
               this.pnlPassword.Visible=false;
           }
           else if (this.pDriver.ToLower().Equals("acces"))
           {
               this.pnlPassword.Visible=true;
           }
       }

       //Eventos
       private void picSelectDatabase_Click(object sender, EventArgs e)
       {
           OpenFileDialog dialogo = new OpenFileDialog();
           // A driver not listed here gets a dialog with no filter or title.
           switch (this.pDriver.ToLower())
           {
               case "excel":
                   dialogo.Filter = "Excel files |*.xlsx";
                   dialogo.Title = "Select a Excel file";
                   break;
               case "acces":
                   dialogo.Filter = "Acces files |*.mdb|Acces files greater than 2010 version |*.accdb";
                   dialogo.Title = "Select a Acces file";
                   break;
               case "csv":
                   dialogo.Filter = "CSV files |*.csv";
                   dialogo.Title = "Select a CSV file";
                   break;
           }

           if (dialogo.ShowDialog() == DialogResult.OK)
           {
               this.txtRuta.Text = dialogo.FileName;
               // Accept copies txtRuta into pRuta again, so an edit typed into the box after
               // browsing still wins.
               this.pRuta = dialogo.FileName;
           }
       }

       private void picAccept_Click(object sender, EventArgs e)
       {
           // Only the path is required; an empty password is accepted.
           if (this.txtRuta.Text != null && this.txtRuta.Text != string.Empty)
            {

                this.pPass = this.txtPass.Text;
                this.pRuta = this.txtRuta.Text;
                this.SalirYGuardar = true;
                this.Close();
            }
            else
            {
                // Seleccione una file
                frmMensajeUnicoOk mensaje = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Load_BBDD_Exist"), ctrl.Traductor("Frm_Load_BBDD_Select_a_File"), 3, true);
                mensaje.ShowDialog();
                mensaje.Dispose();
            }

       }
       private void picCancel_Click(object sender, EventArgs e)
       {
           this.SalirYGuardar = false;
           this.Close();
       }

       /// <summary>
       /// KeyPreview is on, so Escape reaches this handler even while a text box has focus.
       /// </summary>
       private void frmSeleccionarArchivoBBDD_KeyDown(object sender, KeyEventArgs e)
       {
           if (e.KeyCode == Keys.Escape)
               picCancel_Click(null, null);  
       }
   }
}
