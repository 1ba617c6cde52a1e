/*
 * Gives a class a string ID and a lazily built Windows Forms window. The ID defaults to the
 * runtime type name. GetForm, Show and ShowDialog all build the form through CreateForm on first
 * need. When the form is disposed, its handler drops the reference, so the next request builds a
 * fresh form. Subclasses override CreateForm to build their own window and InitializeCommon to add
 * setup.
 */
using System;
using System.Windows.Forms;

namespace MELLENEX
{
    public class MELLENEX_CLASS
    {
        protected Form myForm;
        protected System.IO.StreamWriter myStream;
        protected WELREVEX_UTIL myUtil;
        protected string myID;

        public MELLENEX_CLASS()
        {
            myForm = null;
            myStream = null;
            myID = this.GetType().ToString();
            myUtil = new WELREVEX_UTIL();
            // InitializeCommon runs inside the base constructor, so an override executes before
            // the derived class's constructor body.
            InitializeCommon();
        }

        public virtual string GetID()
        {
            return (myID);
        }

        public virtual void SetID(string lID)
        {
            myID = lID;
        }

        protected virtual void InitializeCommon()
        {

        }


        // Visuals
        public virtual Form GetForm()
        {
            if (myForm == null)
            {
                CreateForm();
            }
            return myForm;
        }

        protected virtual void CreateForm()
        {
            myForm = new Form();
            myForm.Disposed += new EventHandler(myForm_Disposed);
        }

        protected virtual void myForm_Disposed(Object sender, EventArgs e)
        {
            myForm = null;
        }

        public virtual void Show()
        {
            if (myForm == null)
            {
                CreateForm();
            }

            // Rechecked because an override of CreateForm may leave myForm null, and then Show
            // does nothing instead of throwing.
            if (myForm != null)
            {
                myForm.Show();
            }
        }

        public virtual void ShowDialog()
        {
            if (myForm == null)
            {
                CreateForm();
            }

            if (myForm != null)
            {
                myForm.ShowDialog();
            }
        }

        public virtual void Hide()
        {
            if (myForm != null)
            {
                myForm.Hide();
            }
        }

        /// <summary>
        /// Spins on the clock, keeping the thread busy and not handling messages until the deadline
        /// passes. With 0 it returns at once, and a negative value also ends after one pass because
        /// the deadline is already past.
        /// </summary>
        public void Wait(int ms)
        {
            if (ms != 0)
            {
                DateTime endit = DateTime.Now.AddMilliseconds(ms);
                do
                {
                } while (endit > DateTime.Now);
            }
        }
    }
}
