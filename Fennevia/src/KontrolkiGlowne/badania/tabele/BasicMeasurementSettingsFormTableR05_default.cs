/*
 * Specialises the basic measurement settings form for the R05 family of table protocols. The
 * constructor subscribes to the main form's print event to save settings, unsubscribes when the
 * form is disposed, and sets which controls are visible. On load the first norm is selected.
 * PopulateTypes reads the types of the chosen norm, keeps only the one class that matches the
 * protocol variant, and binds the result to comboBox2. PopulateSubtypes then binds the subtypes of
 * the selected type to comboBox5.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Fennevia.DastawcyDanych;
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.DastawcyDanych.Protocol.Table;

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Formularz ustawien podstawowych dla protokolu bez liczby jednostek.
    /// </summary>
    public class BasicMeasurementSettingsFormTableR05_default : BasicMeasurementSettingsForm
    {

        public BasicMeasurementSettingsFormTableR05_default()
        { }
        public BasicMeasurementSettingsFormTableR05_default(ProtocolTableBase protocolTable) : base(protocolTable)
        {
            MainFormClass.print += new EventHandler(MainFormClass_print);
            // A new delegate for the same instance method compares equal to the one added above,
            // so this removal works. Without it the print event would keep referring to the
            // disposed form and would still call SaveBasicSettings on it.
            this.Disposed += (s, args) => MainFormClass.print -= new EventHandler(MainFormClass_print);
            // comboBox5 stays visible because it shows the subtypes that PopulateSubtypes fills
            // in.
            comboBox5.Visible = true;
            comboBox2.Visible = false;
            btnDataPicker.Visible = false;
            lblchoice.Visible = false;
            panel1.Visible = false;
            maintenanceCoefficient1.Visible = false;
            this.Load += new EventHandler(BasicMeasurementSettingsFormTableR05_default_Load);
           
        }
        
        void BasicMeasurementSettingsFormTableR05_default_Load(object sender, EventArgs e)
        {
            
            // Setting SelectedIndex to 0 on an empty comboBox1 throws ArgumentOutOfRangeException,
            // so the norm list must already be filled by the time Load fires.
            comboBox1.SelectedIndex = 0;
        }

        

        public override void PopulateTypes()
        {
            Program.mainForm.ShowOrHideNormEditor(false);
            // When no norm is selected, nothing is rebound, and comboBox2 keeps its previous data
            // source.
            if (comboBox1.SelectedValue != null)
            {
                string selectedNorm = comboBox1.SelectedValue.ToString();
                DataTable types = Program.protokol.norms.NormsData_GetTypesForNorm(selectedNorm);

                // filtrowanie przy badaniach stołów
                switch (_protocolTable.TypProtokolu)
                {
                    // Each case keeps only the row whose TYP_Name matches its class exactly. For
                    // example, TableR05 with the types 'Klasa M' and 'Klasa C' ends up with just
                    // 'Klasa M'.
                    case TableAndElements.TableR05:
                        // Select returns an array snapshot, so removing rows inside the loop does
                        // not break the enumeration.
                        foreach (DataRow row in types.Select("TYP_Name <> 'Klasa M'"))
                        {
                            types.Rows.Remove(row);
                        }
                        break;
                    case TableAndElements.TableR05b:
                        foreach (DataRow row in types.Select("TYP_Name <> 'Klasa C'"))
                        {
                            types.Rows.Remove(row);
                        }
                        break;

                    case TableAndElements.TableR05f:
                        foreach (DataRow row in types.Select("TYP_Name <> 'Klasa HS'"))
                        {
                            types.Rows.Remove(row);
                        }
                        break;

                    case TableAndElements.TableR05g:
                        foreach (DataRow row in types.Select("TYP_Name <> 'Klasa SC'"))
                        {
                            types.Rows.Remove(row);
                        }
                        break;

                    case TableAndElements.TableR05h:
                        foreach (DataRow row in types.Select("TYP_Name <> 'Klasa EV'"))
                        {
                            types.Rows.Remove(row);
                        }
                        break;

                    // filtrowanie przy badaniach drapow
                    case TableAndElements.TableR05c:
                        foreach (DataRow row in types.Select("TYP_Name <> 'Klasa P'"))
                        {
                            types.Rows.Remove(row);
                        }
                        break;
                    case TableAndElements.TableR05d:
                        foreach (DataRow row in types.Select("TYP_Name <> 'Klasa P(pionowe)'"))
                        {
                            types.Rows.Remove(row);
                        }
                        break;
                    case TableAndElements.TableR05e:
                        foreach (DataRow row in types.Select("TYP_Name <> 'Klasa P(półcylindryczne)'"))
                        {
                            types.Rows.Remove(row);
                        }
                        break;
                        
                }
                // For protocol types not covered by the switch, every type of the norm is bound
                // without filtering.
                comboBox2.DataSource = types;
            }
        }

        public override void PopulateSubtypes()
        {
            if (comboBox2.SelectedValue != null)
            {
                string selectedType = comboBox2.SelectedValue.ToString();
                DataTable subtypes = Program.protokol.norms.NormsData_GetSubtypesForType(selectedType);
                // The members are set before DataSource so that the binding uses these columns as
                // soon as it is attached.
                comboBox5.ValueMember = "SUBk_1_ID";
                comboBox5.DisplayMember = "SUB_Name";
                comboBox5.DataSource = subtypes;
            }
        }



        private void MainFormClass_print(object sender, EventArgs e)
        {
            // Saves the current settings each time the print event is raised.
            SaveBasicSettings();
        }

       
    }
}
