/*
 * Joins two communication lines that meet end to end, or three lines where the middle one is
 * reached through both of its ends, into one new line of the first line's runtime type, as an
 * undoable SystemModel action. The constructors validate the connections, build the merged line,
 * sum the lengths and copy cloned points, keeping one point per joint. DoCore swaps the source
 * lines for the merged one and moves components attached at the outer ends onto it. UndoCore
 * reverses both steps with the same merged instance.
 */
using System;
using System.Linq;
using Vrf.Core;
using LanriDor.Classes;
using LanriDor.Classes.enums;

namespace Vrf.Core.Actions {
	public sealed class MergeVrfCommunicationAction:SystemModelAction {
		private IConnection<IVrfCommunicationModel,IVrfItemModel> Connection1 { get; set; }
		private IConnection<IVrfCommunicationModel,IVrfItemModel> Connection2 { get; set; }
		private IConnection<IVrfCommunicationModel,IVrfItemModel> Connection3 { get; set; }	
		private IConnection<IVrfCommunicationModel,IVrfItemModel> Connection4 { get; set; }

		private IConnection<IVrfCommunicationModel,IVrfItemModel> FirstConnection { get { return Connection1; } }

		/// <summary>
		/// The outer end of the merged line is the far side of the last source line: Connection4's
		/// line when four connections were given, otherwise Connection2's.
		/// </summary>
		private IConnection<IVrfCommunicationModel,IVrfItemModel> LastConnection {
			get { return (Connection4??Connection2); }
		}

		private IVrfCommunicationModel ResultCommunication { get; set; }
		/// <summary>
		/// Built completely in the constructor, so it can be read before DoCore runs; every DoCore
		/// adds and every UndoCore removes this same instance.
		/// </summary>
		public IVrfCommunicationModel Result { get { return ResultCommunication; } }

		public MergeVrfCommunicationAction(SystemModel systemModel,
			IConnection<IVrfCommunicationModel,IVrfItemModel> connection1,
			IConnection<IVrfCommunicationModel,IVrfItemModel> connection2) : base(systemModel) {
			Connection1 = connection1;
			Connection2 = connection2;

			// Connection1 and Connection2 are the ends that meet at the joint, so they must lie on
			// different lines.
			if(object.ReferenceEquals(Connection1.Communication,Connection2.Communication)) {
				throw new ArgumentException("Connection1.Communication and Connection2.Communication can not be equals");
			}

			CheckBreaks(Connection1,Connection2);

			// Логіка дій
			// 1. Створюємо комунікаційну лінію

			ResultCommunication = (IVrfCommunicationModel)Activator.CreateInstance(Connection1.Communication.GetType(),SystemModel);
			// Activator.CreateInstance needs the first line's type to have a public constructor
			// taking a SystemModel. The merged length is the sum of the sources, e.g. 4.5 + 3 =
			// 7.5.
			ResultCommunication.Length = connection1.Communication.Length+connection2.Communication.Length;

			// 2. Перша клонована лінія дістає всі точки, починаючи з кінцевої точки Connection1
			var firstCollection = Connection1.Communication.CloneCommunicationsFromConnection(Connection1.OppositeConnection).ToList();
			// 3. Друга додає всі точки, обрізаючи першу, якщо там PointType.Simple
			var secondCollection = Connection2.Communication.CloneCommunicationsFromConnection(Connection2).ToList();

			// Визначаємо, з якого кінця буде обрізано точку
			if(secondCollection.First().Type==PointType.Simple) {
				// The joint keeps one point: the second list's first point is dropped if it is
				// Simple, otherwise the first list's last point is dropped, which CheckBreaks has
				// then required to be Simple.
				secondCollection.RemoveAt(0);
			}
			else {
				firstCollection.RemoveAt(firstCollection.Count-1);
			}

			// Якщо зміщення співпадають по горизонталі або вертикалі, то обрізаємо ще одну точку - щоб видалити зайву
			int countToTake = firstCollection.Count;
			// In a Principle system, the first list's last point p2 is also skipped when p1-p2
			// equals p2-p3 in X or in Y by MathUtils.Equals. Example: p1 (0,0), p2 (10,0), p3
			// (20,7) give X deltas of -10 and -10, so p2 is not copied and p1 is followed by p3.
			if(SystemModel.Model.SystemType==SystemType.Principle&&firstCollection.Count>=2&&firstCollection.Last().Type==PointType.Simple&&secondCollection.Count>0) {
				// Перевіримо координати на вертикалі або горизонталі
				Point2D p1 = firstCollection[firstCollection.Count-2].Location;
				Point2D p2 = firstCollection[firstCollection.Count-1].Location;
				Point2D p3 = secondCollection[0].Location;

				double deltaXp1p2 = p1.X-p2.X;
				double deltaYp1p2 = p1.Y-p2.Y;
				double deltaXp2p3 =p2.X- p3.X;
				double deltaYp2p3 = p2.Y-p3.Y;

				if(MathUtils.Equals(deltaXp1p2,deltaXp2p3)||MathUtils.Equals(deltaYp1p2,deltaYp2p3)) {
					countToTake--;
				}
			}

			foreach(var point in firstCollection.Take(countToTake)) {
				ResultCommunication.AddPointLast(point);
			}

			foreach(var cpm in secondCollection) {
				ResultCommunication.AddPointLast(cpm);
			}
		}

		public MergeVrfCommunicationAction(SystemModel systemModel,
		                                   IConnection<IVrfCommunicationModel,IVrfItemModel> connection1,
			                               IConnection<IVrfCommunicationModel,IVrfItemModel> connection2,
			                               IConnection<IVrfCommunicationModel,IVrfItemModel> connection3,
			                               IConnection<IVrfCommunicationModel, IVrfItemModel> connection4) : base(systemModel) {

			Connection1 = connection1;
			Connection2 = connection2;
			Connection3 = connection3;
			Connection4 = connection4;

			// Connection2 and Connection3 are the two ends of the middle line, while the outer
			// lines reached through Connection1 and Connection4 must differ.
			if(object.ReferenceEquals(Connection1.Communication,Connection4.Communication)) {
				throw new ArgumentException("Connection1.Communication and Connection4.Communication can not be equals");
			}

			if(!object.ReferenceEquals(Connection2.Communication,Connection3.Communication)) {
				throw new ArgumentException("Connection2.Communication and Connection3.Communication must be equals");
			}

			// Логіка дій
			// 1. Створюємо комунікаційну лінію

			ResultCommunication = (IVrfCommunicationModel)Activator.CreateInstance(Connection1.Communication.GetType(),SystemModel);
			// Connection3 shares Connection2's line, so that line's length is counted only once.
			ResultCommunication.Length = connection1.Communication.Length+connection2.Communication.Length+connection4.Communication.Length;

			var firstCollection = Connection1.Communication.CloneCommunicationsFromConnection(Connection1.OppositeConnection).ToList();
			var secondCollection = Connection2.Communication.CloneCommunicationsFromConnection(Connection2).ToList();
			var lastCollection = Connection4.Communication.CloneCommunicationsFromConnection(Connection4).ToList();

			// Визначаємо, з якого кінця буде обрізано точку
			if(secondCollection.First().Type==PointType.Simple) {
				secondCollection.RemoveAt(0);
			}
			else {
				firstCollection.RemoveAt(firstCollection.Count-1);
			}

			// The second joint is trimmed the same way, between the end of the middle list and the
			// start of the last list.
			if(lastCollection.First().Type==PointType.Simple) {
				lastCollection.RemoveAt(0);
			}
			else {
				secondCollection.RemoveAt(secondCollection.Count-1);
			}

			foreach(var cpm in firstCollection) {
				ResultCommunication.AddPointLast(cpm);
			}

			foreach(var cpm in secondCollection) {
				ResultCommunication.AddPointLast(cpm);
			}

			foreach(var cpm in lastCollection) {
				ResultCommunication.AddPointLast(cpm);
			}
		}

		/// <summary>
		/// Reads the type of the end point at each connection: the first point when the connection
		/// is its line's StartPointConnection, the last point otherwise. It throws
		/// InvalidOperationException when neither is Simple, so the joint has a Simple point to
		/// drop.
		/// </summary>
		private void CheckBreaks(IConnection<IVrfCommunicationModel,IVrfItemModel> connection1,
			IConnection<IVrfCommunicationModel,IVrfItemModel> connection2) {

			PointType point1P;
			if(object.ReferenceEquals(connection1,connection1.Communication.StartPointConnection)) {
				point1P = connection1.Communication.Points.First.Value.Type;
			}
			else {
				point1P = connection1.Communication.Points.Last.Value.Type;
			}

			PointType point2P;
			if(object.ReferenceEquals(connection2,connection2.Communication.StartPointConnection)) {
				point2P = connection2.Communication.Points.First.Value.Type;
			}
			else {
				point2P = connection2.Communication.Points.Last.Value.Type;
			}

			if(point1P!=PointType.Simple&&point2P!=PointType.Simple) {
				throw new InvalidOperationException("At least one point must be simple");
			}
		}

		protected override void DoCore() {
			// Перевірка перед виконанням дії
			if(Connection4==null) {
				// Refuses with ArgumentException while any joint connection is still attached to a
				// component; only the outer ends may stay connected.
				if(Connection1.IsConnected||Connection2.IsConnected) {
					throw new ArgumentException("Can not merge using connections");
				}
			}
			else {
				if(Connection1.IsConnected||Connection2.IsConnected||Connection3.IsConnected||
				   Connection4.IsConnected) {
					throw new ArgumentException("Can not merge using connections");
				}
			}

			// видаляємо старі
			SystemModel.RemoveModel(Connection1.Communication);
			SystemModel.RemoveModel(Connection2.Communication);

			if(Connection4!=null) {
				SystemModel.RemoveModel(Connection4.Communication);
			}

			// Додаємо нову лінію та переносимо на неї з'єднання з компонентами
			SystemModel.AddModel(ResultCommunication);

			// The component at the first line's outer end is connected to the merged line's start
			// and then disconnected from the old end. The last line's outer component moves to the
			// merged end in the same way.
			if(FirstConnection.OppositeConnection.IsConnected) {
				var startItem = FirstConnection.OppositeConnection.Item;
				startItem.Connect(ResultCommunication.StartPointConnection);
				startItem.Disconnect(FirstConnection.OppositeConnection);
			}

			if(LastConnection.OppositeConnection.IsConnected) {
				var endItem = LastConnection.OppositeConnection.Item;
				endItem.Connect(ResultCommunication.EndPointConnection);
				endItem.Disconnect(LastConnection.OppositeConnection);
			}
		}

		protected override void UndoCore() {
			SystemModel.AddModel(Connection1.Communication);
			SystemModel.AddModel(Connection2.Communication);

			if(Connection4!=null) {
				SystemModel.AddModel(Connection4.Communication);
			}

			SystemModel.RemoveModel(ResultCommunication);

			// відновлюємо з'єднання початкових ліній з компонентами
			if(ResultCommunication.IsStartPointConnected) {
				var startItem = ResultCommunication.StartPointConnectedItem;
				startItem.Connect(FirstConnection.OppositeConnection);
				startItem.Disconnect(ResultCommunication.StartPointConnection);
			}

			if(ResultCommunication.IsEndPointConnected) {
				var endItem = ResultCommunication.EndPointConnectedItem;
				endItem.Connect(LastConnection.OppositeConnection);
				endItem.Disconnect(ResultCommunication.EndPointConnection);
			}
		}
	}
}
