// Stand-in for System.Physics.RidgedBody.NewtonDynamics, the WPF wrapper of the Newton Dynamics
// physics engine, which no registry serves. Only what Simple Boxes Test calls: no engine, gravity,
// mass or collision; each step sums the forces a body's handlers add and moves the body by them.
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using System.Windows.Threading;

namespace System.Physics.RidgedBody.NewtonDynamics
{
	/// <summary>
	/// A 3D world whose bodies, its XAML children, are stepped on the window's thread once unpaused.
	/// </summary>
	public class World : Viewport3D
	{
		private readonly DispatcherTimer _timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(16) };

		public World()
		{
			this._timer.Tick += (sender, e) =>
			{
				foreach (Body body in this.Children.OfType<Body>())
				{
					body.Step(this._timer.Interval.TotalSeconds);
				}
			};
		}

		/// <summary>
		/// Puts every body back to its starting state.
		/// </summary>
		public void InitialiseBodies()
		{
			foreach (Body body in this.Children.OfType<Body>())
			{
				body.Initialise();
			}
		}

		/// <summary>
		/// Runs the simulation.
		/// </summary>
		public void UnPause()
		{
			this._timer.Start();
		}
	}

	public delegate void BodyForceEventHandler(Body sender, BodyForceEventArgs e);

	/// <summary>
	/// A body that starts at the origin, at rest, and moves by the forces its ApplyForce handlers add.
	/// </summary>
	public class Body : ModelVisual3D
	{
		private Vector3D _position;
		private Vector3D _velocity;

		public event BodyForceEventHandler ApplyForce;

		internal void Initialise()
		{
			this._position = new Vector3D();
			this._velocity = new Vector3D();
			this.Transform = Transform3D.Identity;
		}

		internal void Step(double seconds)
		{
			BodyForceEventArgs e = new BodyForceEventArgs();
			this.ApplyForce?.Invoke(this, e);
			this._velocity += e.Force * seconds;
			this._position += this._velocity * seconds;
			this.Transform = new TranslateTransform3D(this._position);
		}
	}

	public class ConvexBody3D : Body
	{
	}

	public class BodyForceEventArgs : EventArgs
	{
		internal Vector3D Force { get; private set; }

		public void AddForce(Vector3D force)
		{
			this.Force += force;
		}
	}
}
