using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Media3D;
using System.Physics.RidgedBody.NewtonDynamics;

namespace Simple_Boxes_Test
{
	/// <summary>
	/// Interaction logic for Window1.xaml
	/// </summary>
	public partial class Window1 : Window
	{
		public Window1()
		{
			//Create a window, and a three-dimensional world inside it
			this.InitializeComponent();
		}

		/// <summary>
		/// Bodies are reset before unpausing, so each click restarts the simulation from the
		/// starting state.
		/// </summary>
		private void Button_Click(object sender, RoutedEventArgs e)
		{
			//Whenever the button is clicked, assign all the objects in the world their initial positions, rotations, masses, etc
			//and begin their simulation
			this._world.InitialiseBodies();
			this._world.UnPause();
		}

		/// <summary>
		/// Polls the keyboard on each force callback, so a key counts only while held. The else-if
		/// chain applies one push at a time: Up wins over Left, and Left over Right.
		/// </summary>
		private void _yellowCube_ApplyForce(Body sender, BodyForceEventArgs e)
		{
			if (Keyboard.IsKeyDown(Key.Up))
			{
				e.AddForce(new Vector3D(0, 2, 0));
			}
			else if (Keyboard.IsKeyDown(Key.Left))
			{
				e.AddForce(new Vector3D(-1, 0, 0));
			}
			else if (Keyboard.IsKeyDown(Key.Right))
			{
				e.AddForce(new Vector3D(1, 0, 0));
			}
		}
	}
}
