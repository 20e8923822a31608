using System.Windows.Forms;
using System.Xml.Serialization;

namespace Pocket_World_Cup_2010
{
}
