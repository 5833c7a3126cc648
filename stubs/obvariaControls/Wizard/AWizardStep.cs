// Stand-in for the wizard step base of the maker's control library (obvariaControls), which
// cannot be had. Written from its callers in 001_KMLConverterLib/src/csv: a UserControl that
// tells the WizardForm its own step number, its neighbours, whether it is first or last, and
// whether the user may leave it.
using System;
using System.Windows.Forms;

namespace obvariaControls.Wizard.Forms
{
    public class AWizardStep : UserControl
    {
        public virtual bool isFirstStep()
        {
            return false;
        }

        public virtual bool isLastStep()
        {
            return false;
        }

        public virtual int getNextStep()
        {
            return 0;
        }

        public virtual int getPreviousStep()
        {
            return 0;
        }

        public virtual int getMyStepNumber()
        {
            return 0;
        }

        /// <summary>
        /// False keeps the wizard on this step; message then says why.
        /// </summary>
        public virtual bool canGoFurther(ref String message)
        {
            return true;
        }
    }
}
