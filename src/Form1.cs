using System.Windows.Forms;

namespace TspApplication
{
    /// <summary>
    /// Shows the result of a problem during a test: the study's text for it, the length of the
    /// tour drawn and the optimal length. OK closes it.
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1(string text, float tourLength, float optimalLength)
        {
            InitializeComponent();
            messageLabel.Text = text;
            tourLengthLabel.Text = "Your tour's length: " + tourLength.ToString("0.##");
            optimalLengthLabel.Text = "Optimal length: " + optimalLength.ToString("0.##");
        }
    }
}
