/*
 * Lets the user choose a bank export format and a target folder, then hands the transfer items
 * given to the constructor to the exporter class for that format. The constructor enables the
 * format buttons and OK only when Globalis.Tulajdonos.BankiModul is set, and restores the last
 * folder and last used format button from application settings. OKButton_Click runs the single
 * matching exporter, stores the checked button's name, then clicks the exit button, whose handler
 * saves the settings, raises BezarEvent and closes the form. The CheckedChanged handlers switch on
 * the extra fields only for the formats that read them, and OsszegekButton_Click lets another form
 * edit the item list before export.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Linq;
using Ber.Classes;
using Ber.CustomControls.AtutalasiMegbizasControl;
using ClassExtensions;

namespace Ber
{
    public partial class ElektronikusUtalasForm : OsForm
    {
        static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The items to export. OsszegekButton_Click passes this field by ref, so the exporters get
        /// whatever list it holds when OK is pressed.
        /// </summary>
        List<AtutalandoElem> Atutalandok;

        public ElektronikusUtalasForm( List<AtutalandoElem> atutalandok)
        {
            InitializeComponent();
            // The exit, OK and browse buttons go to the base form's EscGomb, CtrlEnterGomb and
            // TorlesGomb properties; the exit and OK button texts show Esc and Ctrl-Ent.
            BillentyukezelesOsFormon = true;
            EscGomb = MegseButton;
            CtrlEnterGomb = OKButton;
            TorlesGomb = progTallozButton;
            programHelyeTextBox.Text = Properties.Settings.Default.UtolsoEUtalasUtvonal;

            // Without this flag every format button and OK stay disabled as the designer left
            // them, so only browsing and exit work.
            if (Globalis.Tulajdonos.BankiModul)
            {
                electraEDIFACTRadioButton.Enabled = true;
                electraCSRadioButton.Enabled = true;
                electraUnicreditRadioButton.Enabled = true;
                MKBelectraCSRadioButton.Enabled = true;
                tagoltRadioButton.Enabled = true;
                OTP178RadioButton.Enabled = true;
                bolyRadioButton.Enabled = true;
                BBUzletiradioButton.Enabled = true;
                BBInternetRadioButton.Enabled = true;
                RafiRadioButton.Enabled = true;
                CommRadioButton.Enabled = true;
                CitiadioButton.Enabled = true;
                Citi2RadioButton.Enabled = true;
                CIBRadioButton.Enabled = true;
                CIBExcelRadioButton.Enabled = true;
                MKBRadioButton.Enabled = true;
                OberbankRadioButton.Enabled = true;
                OKButton.Enabled = true;

                // Prefilled with the next workday after the current payroll date; the field stays
                // disabled until the OTP 178 button is checked.
                esedekesTextBox.Text = Segedeszkoz.KovetkezoMunkanap( Globalis.AktualisSzamfejtesiDatum ).toStringSpecHu( false );
                // Looks up the saved button name among the panel's direct children. On a first
                // run, or when the name matches nothing, the lookup gives null and Electra EDIFACT
                // is checked instead.
                RadioButton gomb = panel.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Name == Properties.Settings.Default.UtolsoHasznaltEBankGomb);

                if (gomb != null) //ha még nem töltöttek utalást, vagy mindig arra rakjon, amit előzőleg használtak, akkor a Settings-ből kiszedjük a gomb nevét és beállítjuk Checked-re
                {
                    // Setting Checked fires the CheckedChanged handlers wired in
                    // InitializeComponent, so the restored format's extra fields get enabled here
                    // too.
                    gomb.Checked = true;
                    // The highlight marks the restored button and stays on it even after another
                    // format is chosen.
                    gomb.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;

                }
                else //egyébként legyen alapból beállítva az Electra EDIFACT
                    electraEDIFACTRadioButton.Checked = true;
            }
            this.Atutalandok = atutalandok;
            AltalanosEventekBeallitasa(this);
        }

        /// <summary>
        /// Raised only from MegseButton_Click, just before Close, with no arguments.
        /// </summary>
        public event BezarEventHandler BezarEvent;
        public delegate void BezarEventHandler();

        /// <summary>
        /// Both exit and a finished OK end here, so this Save is what persists the folder path and
        /// the button name set in OKButton_Click.
        /// </summary>
        void MegseButton_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.UtolsoEUtalasUtvonal = programHelyeTextBox.Text;
            Properties.Settings.Default.Save();
            if (BezarEvent != null)
                BezarEvent();
            Close();
        }

        /// <summary>
        /// The else-if chain runs at most one exporter. Each exporter gets the folder text as
        /// typed; if no button is checked, nothing is exported but the form still closes.
        /// </summary>
        void OKButton_Click(object sender, EventArgs e)
        {
            if (electraEDIFACTRadioButton.Checked)
            {
                ElectraEUtalas utalas = new ElectraEUtalas( Atutalandok, BizonylatszamTextBox.Text);

                utalas.Elkeszit(programHelyeTextBox.Text);
            }
            else if (electraCSRadioButton.Checked)
            {
                ElectraCSUtalas csUtalas = new ElectraCSUtalas( Atutalandok, false);

                // Splitting is requested only when the ChooseBox text is exactly "X". The site
                // code (at most 4 characters) is passed as typed.
                csUtalas.Elkeszit(programHelyeTextBox.Text, TelepHelyTextBox.Text, BontasChBox.Text == "X");
            }
            else if (electraUnicreditRadioButton.Checked)
            {
                ElectraUnicreditUtalas uniUtalas = new ElectraUnicreditUtalas(Atutalandok);

                uniUtalas.Elkeszit(programHelyeTextBox.Text);
            }
            else if (MKBelectraCSRadioButton.Checked)
            {
                // The MKB variant reuses the CS exporter with its second argument set to true, an
                // empty site code and no splitting.
                ElectraCSUtalas csUtalas = new ElectraCSUtalas( Atutalandok,true);

                csUtalas.Elkeszit(programHelyeTextBox.Text, "", false);
            }
            else if (tagoltRadioButton.Checked)
            {
                TagoltUtalas tagoltutalas = new TagoltUtalas( Atutalandok);

                tagoltutalas.Elkeszit(programHelyeTextBox.Text);
            }
            else if (OTP178RadioButton.Checked)
            {
                EOTP178Utalas otp178Utalas = new EOTP178Utalas( Atutalandok);
                // If the date check returns DateTime.MinValue, the current payroll date is used
                // instead.
                DateTime esedekes = OsForm.DatumValidalas(esedekesTextBox, errorProviderAll, true, false);
                if (esedekes == DateTime.MinValue)
                    esedekes = Globalis.AktualisSzamfejtesiDatum;
                otp178Utalas.Elkeszit(programHelyeTextBox.Text, esedekes); 
            }
            else if (bolyRadioButton.Checked)
            {
                ElectraCSUtalas2 csUtalas = new ElectraCSUtalas2(Atutalandok);

                csUtalas.Elkeszit(programHelyeTextBox.Text);
            }
            else if (BBUzletiradioButton.Checked)
            {
                BudapestBankUtalas bkUtalas = new BudapestBankUtalas( Atutalandok);
                bkUtalas.Elkeszit(programHelyeTextBox.Text);
            }
            else if (BBInternetRadioButton.Checked)
            {
                BudapestInternetbankUtalas bkiUtalas = new BudapestInternetbankUtalas( Atutalandok);
                bkiUtalas.Elkeszit(programHelyeTextBox.Text);
            }
            else if (RafiRadioButton.Checked)
            {
                RaiffeisenExpressUtalas rUtalas = new RaiffeisenExpressUtalas( Atutalandok);
                rUtalas.Elkeszit(programHelyeTextBox.Text);
            }
            else if (CommRadioButton.Checked)
            {
                CommerzbankUtalas commUtalas = new CommerzbankUtalas( Atutalandok);
                commUtalas.Elkeszit(programHelyeTextBox.Text);
            }
            else if (OberbankRadioButton.Checked)
            {
                OberbankUtalas oberbankUtalas = new OberbankUtalas(Atutalandok);
                oberbankUtalas.Elkeszit(programHelyeTextBox.Text);
            }
            else if (CitiadioButton.Checked)
            {
                CitibankUtalas citiUtalas = new CitibankUtalas( Atutalandok);
                citiUtalas.Elkeszit(programHelyeTextBox.Text);
            }
            else if (Citi2RadioButton.Checked)
            {
                Citibank2Utalas citiUtalas2 = new Citibank2Utalas( Atutalandok);
                citiUtalas2.Elkeszit(programHelyeTextBox.Text);
            }
            else if (CIBRadioButton.Checked)
            {
                CIBBankUtalas cibUtalas = new CIBBankUtalas( Atutalandok);
                cibUtalas.Elkeszit(programHelyeTextBox.Text);
            }
            else if (CIBExcelRadioButton.Checked)
            {
                CIBBankExcelUtalas cibUtalas = new CIBBankExcelUtalas( Atutalandok);
                cibUtalas.Elkeszit(programHelyeTextBox.Text);
            }
            else if (MKBRadioButton.Checked)
            {
                MKBUtalas mkbUtalas = new MKBUtalas( Atutalandok);
                mkbUtalas.Elkeszit(programHelyeTextBox.Text);
            }
           
            //eltároljuk, hogy melyik gomb van utoljára bepipálva
            RadioButton lastCheckedButton = panel.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked); 
            
            // With no button checked, the previously saved name is kept.
            if (lastCheckedButton != null)
                Properties.Settings.Default.UtolsoHasznaltEBankGomb = lastCheckedButton.Name;
            
            
            // Goes through the exit handler so the settings are saved and the form closes the same
            // way as on Esc.
            MegseButton.PerformClick();
        }

        /// <summary>
        /// Attached both to the button and to the form's KeyDown. An event that is already handled
        /// is skipped. Only Ctrl+M is kept as handled, and every other key is released to the next
        /// handler.
        /// </summary>
        private void OsszegekButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled == true)
                return;
            e.Handled = true;

            if (e.KeyCode == Keys.M && e.Control)
                OsszegekButton.PerformClick();
            else
                e.Handled = false;
        }

        void progTallozButton_Click(object sender, EventArgs e)
        {
            // The dialog starts from the textbox path. Its result isn't checked: whatever
            // SelectedPath holds afterwards is copied back.
            folderBrowserDialog.SelectedPath = programHelyeTextBox.Text;
            folderBrowserDialog.ShowDialog();
            programHelyeTextBox.Text = folderBrowserDialog.SelectedPath;
        }

        void OTP178RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Radio buttons in one container uncheck each other, so this also runs when another
            // format is chosen, and the date field is disabled then.
            esedekesTextBox.Enabled = OTP178RadioButton.Checked;
        }

        void esedekesTextBox_Validating(object sender, CancelEventArgs e)
        {
            // The result is discarded and e.Cancel is never set, so this only updates the error
            // provider and does not keep focus in the field.
            DatumValidalas(esedekesTextBox, errorProviderAll, true, false);
        }

        private void electraEDIFACTRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (electraEDIFACTRadioButton.Checked)
            {
                // The document number is read only by the Electra EDIFACT branch of
                // OKButton_Click.
                BizonylatszamLabel.Enabled = BizonylatszamTextBox.Enabled = true;
            }
            else
            {
                BizonylatszamLabel.Enabled = BizonylatszamTextBox.Enabled = false;
            }
        }

        private void electraCSRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (electraCSRadioButton.Checked)
            {
                // The site code and split flag are read only by the Electra CS branch of
                // OKButton_Click.
                TelepHelyLabel.Enabled = TelepHelyTextBox.Enabled = true;
                BontasLabel.Enabled = BontasChBox.Enabled = true;
            }
            else
            {
                TelepHelyLabel.Enabled = TelepHelyTextBox.Enabled = false;
                BontasLabel.Enabled = BontasChBox.Enabled = false;
            }

        }

        private void BizonylatszamTextBox_Enter(object sender, EventArgs e)
        {
            // The tooltip is placed directly under the textbox, offset by its height.
            toolTip.Show("Egyes bankoknál kötelező a bizonylatszám kitöltése (pl.:Szigetvári Takarékszövetkezet)", BizonylatszamTextBox, 0,BizonylatszamTextBox.Height );
        }

        private void TelepHelyTextBox_Enter(object sender, EventArgs e)
        {
            toolTip.Show("Néhány bank (pl. Raiffeisen) esetén kötelező a telephely kódjának kitöltése.", TelepHelyTextBox, 0, TelepHelyTextBox.Height);
        }

        private void OsszegekButton_Click(object sender, EventArgs e)
        {
            // Passing the list by ref lets the amounts form replace it. This form stays disabled
            // until VarAmigKeszenlesz returns, and then focus moves to OK.
            ElektronikusUtalasiOsszegekForm osszegekForm = new ElektronikusUtalasiOsszegekForm( ref Atutalandok);
            this.Enabled = false;
            PopupFormBeallitas(osszegekForm, MegjelenitesiMod.Lentrol, false, true);
            osszegekForm.VarAmigKeszenlesz();
            this.Enabled = true;
            this.ActiveControl = OKButton;
        }


    }
}
