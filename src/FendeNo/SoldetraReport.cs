using System.Windows.Forms;

using System.Data.OleDb;


using ZedGraph;   // Add a reference to the ZedGraph library
using ControlPrint;
using ControlOperation;

// Add a reference to the ZedGraph library
namespace FendeNo
{
	public enum SwReport { general, calorie, physique};
}
