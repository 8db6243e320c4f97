// The agent's CommonForm (007 src/Control/CommonForm.cs, compiled in here) is the form base class; in this
// program its SYS is the updater's Common.
global using Elmetro.Ef.Agent.Update.Control;
global using Elmetro.Di.Agent.Control;
using System;
using System.Windows.Forms;

namespace Elmetro.Ef.Agent.Update
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new AgentUpdate(new Common()));
        }
    }
}
