/*
 * Merges one Person record into another. The constructor checks the user's role, and HandleAccept
 * passes both selected keys to the common service's consolidation call. The form then stays open
 * for further merges.
 */
using System;
using System.Windows.Forms;
using Veldazo;


namespace Veldazo
{
    public partial class PersonConsolidateForm : BaseEditForm
    {
        public PersonConsolidateForm()
        {
            this.InitializeComponent();
            if ( !this.DesignMode )
            {
                // The required role comes from the database manager settings instead of being
                // fixed in this form.
                CommonService CommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DatabaseManagerDR dbManagerDR = CommonService.GetDatabaseManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(dbManagerDR.DatabaseMaintenanceSecurityRole);
            }
        }

        public override bool HandleAccept()
        {
            try
            {
                int personKeyToBeDeleted = this.personLookup_Delete.IntValue;
                int personKeyToConsolidateWith = this.personLookup_Consolidate.IntValue;

                CommonService CommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // DisplayProgress is passed as the progress callback for the consolidation.
                CommonService.ConsolidateDataTableRow("Person", personKeyToBeDeleted, personKeyToConsolidateWith, this.DisplayProgress);
                // Clearing the delete lookup to 0 and focusing it readies the next merge, while
                // the target person stays selected.
                this.personLookup_Delete.IntValue = 0;
                this.personLookup_Delete.Focus();
            }
            catch ( Exception ex )
            {
                BaseForm.DisplayException(ex);
            }
            // False on success and on failure alike, so accepting never closes the form.
            return false;
        }

        public override bool HandleCancel()
        {
            return true;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
    }
}
