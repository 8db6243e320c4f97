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
