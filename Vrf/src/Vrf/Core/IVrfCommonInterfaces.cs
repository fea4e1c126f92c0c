using System;
using System.Collections.Generic;
using System.ComponentModel;
using LanriDor.Classes;

namespace Vrf.Core {
	/// <summary>
	/// Internal setter through which a connection is bound to the item it belongs to; the setter
	/// alone is exposed, so the binding can be written but not read through this interface.
	/// </summary>
	internal interface ISetConnection {
		IVrfItemModel Item { set; }
	}


	/// <summary>
	/// Інтерфейс будь-якої моделі системи.
	/// </summary>
	public interface IVrfModel {
		/// <summary>
		/// The only member every model must supply, so any model can be watched for property
		/// changes regardless of its kind.
		/// </summary>
		event PropertyChangedEventHandler PropertyChanged;
	}

	/// <summary>
	/// Основна модель КСН. На відміну від <see cref="IVrfModel"/> встановлює
	/// залежність з типом моделі, яка відповідає вищевказаній та використовується при розрахунках,
	/// через властивість <see cref="LegacyModel"/>.
	/// </summary>
	/// <typeparam name="TLegacyModel">Тип відповідної моделі характеристик.</typeparam>
	public interface IVrfModel<out TLegacyModel> : IVrfModel where TLegacyModel:class {
		/// <summary>
		/// Відповідна вище вказаній модель.
		/// </summary>
		TLegacyModel LegacyModel { get; }
	}


	/// <summary>
	/// Сутність системи кондиціонування.
	/// Сутність системи підтримує власну інформацію про валідність даних,
	/// а також надає можливість генерації окремої події, яка повинна її видалити з системи.
	/// </summary>
	public interface IVrfEntityModel : IVrfModel {
		/// <summary>
		/// Система, якій належить модель.
		/// </summary>
		SystemModel SystemModel { get; }

		/// <summary>
		/// Перевіряє коректність заповнення всіх полів цієї сутності
		/// </summary>
		/// <returns></returns>
		bool IsValid();

		/// <summary>
		/// Генерує помилку, якщо сутність не валідна.
		/// </summary>
		void Validate();

		/// <summary>
		/// Генерує подію, яка викликає видалення самої себе.
		/// </summary>
		void Remove();
	}


	/// <summary>
	/// Іконка КСН для відображення на полотні.
	/// </summary>
	public interface IVrfItemModel : IVrfEntityModel,IVrfModel {
		/// <summary>
		/// Координати іконки на полотні
		/// </summary>
		Point2D Location { get; set; }

		/// <summary>
		/// Переносить компонент на заданий крок.
		/// </summary>
		/// <param name="offset"></param>
		void Move(Size2D offset);

		/// <summary>
		/// Кількість можливих з'єднань.
		/// </summary>
		int ConnectionsCount { get; }

		/// <summary>
		/// Перевіряє, чи можливо з'єднання між даною іконкою і певним типом ліній.
		/// </summary>
		/// <param name="communicationType"></param>
		/// <returns></returns>
		bool CanConnect(Type communicationType);

		/// <summary>
		/// Отримати всі можливі з'єднання даного компонента для заданого типу лінії.
		/// </summary>
		/// <param name="communicationType">Тип лінії, з якою потрібні з'єднання.</param>
		/// <returns></returns>
		IEnumerable<IConnection<IVrfCommunicationModel,IVrfItemModel>> GetConnections(Type communicationType);

		/// <summary>
		/// Виконує з'єднання компонента через задане (підготовлене) з'єднання.
		/// </summary>
		/// <param name="connection">Визначає певне з'єднання цього компонента, яке ми збираємось з'єднати.</param>
		void Connect(IConnection<IVrfCommunicationModel,IVrfItemModel> connection);

		/// <summary>
		/// Одночасно виконує всі задані з'єднання.
		/// </summary>
		/// <param name="connections"></param>
		void ConnectAll(IEnumerable<IConnection<IVrfCommunicationModel,IVrfItemModel>> connections);

		/// <summary>
		/// Розриває з'єднання з лінією, зв'язаною з моделлю іконки.
		/// </summary>
		/// <param name="connection"></param>
		void Disconnect(IConnection<IVrfCommunicationModel,IVrfItemModel> connection);

		/// <summary>
		/// Розриває всі з'єднання з усіма лініями.
		/// </summary>
		void DisconnectAll();

		/// <summary>
		/// Те ж саме, що і DisconnectAll, але розриває не всі, а тільки трубопроводи і провідні лінії.
		/// </summary>
		void DisconnectPipesAndControlWires();
	}


	/// <summary>
	/// Модель іконки системи
	/// </summary>
	public interface IVrfUnitModel : IVrfItemModel {
		/// <summary>
		/// Catalogue values of the unit; they are read-only here and change only with the unit's
		/// model data.
		/// </summary>
		string ModelName { get; }
		System.Drawing.Bitmap Image { get; }
		double Capacity { get; }
		double Width { get; }
		double Depth { get; }
		/// <summary>
		/// Offset of the point where lines attach to the unit, measured on the unit's own footprint
		/// given by Width and Depth.
		/// </summary>
		double ConnectionX { get; }
		double ConnectionY { get; }
		bool IsExtension { get; }
		/// <summary>
		/// Rotation and Elevation are settable directly, while Rotate applies a turn by the given
		/// angle.
		/// </summary>
		double Rotation { get; set; }
		double Elevation { get; set; }

		void Rotate(double angle);
		/// <summary>
		/// Sets the elevation used to compensate height differences, separately from the unit's own
		/// Elevation.
		/// </summary>
		void SetCompensationElevation(double compensationElevation);
		CommunicationPointModel GetAutoElevationPoint();
	}



	/// <summary>
	/// Модель трубопроводу/кабелю комутації/або іншої лінії комунікації.
	/// Для комунікаційних ліній використовується список "точок".
	/// </summary>
	public interface IVrfCommunicationModel : IVrfEntityModel,IVrfModel {
		/// <summary>
		/// Список всіх точок, які структурно представляють лінію комунікації.
		/// </summary>
		LinkedList<CommunicationPointModel> Points { get; }

		/// <summary>
		/// Довжина комунікаційної лінії.
		/// </summary>
		double Length { get; set;}

		/// <summary>
		/// Чи підключена початкова точка лінії комунікації до компонента.
		/// </summary>
		bool IsStartPointConnected { get; }

		/// <summary>
		/// Чи підключена кінцева точка лінії комунікації до компонента.
		/// </summary>
		bool IsEndPointConnected { get; }

		/// <summary>
		/// Точка, яка зазвичай знаходиться всередині одного з компонентів КСН
		/// </summary>
		CommunicationPointModel StartPoint { get; }

		/// <summary>
		/// Точка, яка зазвичай знаходиться всередині одного з компонентів КСН
		/// </summary>
		CommunicationPointModel EndPoint { get; }

		/// <summary>
		/// Компонент, до якого може бути підключена стартова точка лінії
		/// </summary>
		IVrfItemModel StartPointConnectedItem { get; }

		/// <summary>
		/// Компонент, до якого може бути підключена кінцева точка лінії
		/// </summary>
		IVrfItemModel EndPointConnectedItem { get; }

		/// <summary>
		/// Початкова точка з'єднання.
		/// </summary>
		IConnection<IVrfCommunicationModel,IVrfItemModel> StartPointConnection { get; }

		/// <summary>
		/// Кінцева точка з'єднання
		/// </summary>
		IConnection<IVrfCommunicationModel,IVrfItemModel> EndPointConnection { get; }

		/// <summary>
		/// Notifies the line that one of its points changed, so derived values can be refreshed.
		/// </summary>
		void CommunicationPointChanged();
		void ClearEndPointElevations();

		/// <summary>
		/// Returns copies of the points ordered from the given connection's end, so the caller can
		/// join lines without touching the source line.
		/// </summary>
		IEnumerable<CommunicationPointModel> CloneCommunicationsFromConnection(IConnection<IVrfCommunicationModel,IVrfItemModel> oppositeConnection);

		/// <summary>
		/// Знаходить точку перед вказаною.
		/// </summary>
		/// <param name="pointToFind"></param>
		/// <returns></returns>
		LinkedListNode<CommunicationPointModel> FindCommunicationPointBeforePoint(Point2D pointToFind);

		/// <summary>
		/// Вставляє нову точку перед вказаною.
		/// </summary>
		/// <param name="communicationPoint"></param>
		/// <param name="beforePoint"></param>
		void InsertPointBefore(CommunicationPointModel communicationPoint,CommunicationPointModel beforePoint);

		/// <summary>
		/// Вставляє нову точку на початок
		/// </summary>
		/// <param name="clone"></param>
		void AddPointFirst(CommunicationPointModel clone);

		/// <summary>
		/// Додає нову точку в кінець
		/// </summary>
		/// <param name="communicationPoint"></param>
		void AddPointLast(CommunicationPointModel communicationPoint);

		/// <summary>
		/// Видаляє вказану точку комунікації.
		/// </summary>
		/// <param name="communicationPoint"></param>
		void RemovePoint(CommunicationPointModel communicationPoint);

		/// <summary>
		/// Видаляє останню точку з комунікаційної лінії.
		/// </summary>
		void RemoveLastPoint();
	}

	/// <summary>
	/// Комунікаційна лінія з визначеним напрямком.
	/// </summary>
	public interface IVrfDirectedCommunication : IVrfCommunicationModel,IVrfEntityModel, IVrfModel {
		/// <summary>
		/// Direction state of the line; HasValidDirection tells whether that state can be used.
		/// </summary>
		DirectionState State { get; }

		bool HasValidDirection { get; }

		/// <summary>
		/// Hides the base connections with directed ones, so callers holding this interface get
		/// direction data without casting.
		/// </summary>
		new IDirectedConnection<IVrfDirectedCommunication, IVrfItemModel> StartPointConnection { get; }
		new IDirectedConnection<IVrfDirectedCommunication, IVrfItemModel> EndPointConnection { get; }
	}

	/// <summary>
	/// The same models tied to the type of their legacy model, as <see cref="IVrfModel{TLegacyModel}"/> ties <see cref="IVrfModel"/>.
	/// </summary>
	public interface IVrfEntityModel<out TLegacyModel> : IVrfModel<TLegacyModel>, IVrfEntityModel where TLegacyModel : class {}
	public interface IVrfItemModel<out TLegacyModel> : IVrfEntityModel<TLegacyModel>, IVrfItemModel where TLegacyModel : class {}
	public interface IVrfUnitModel<out TLegacyModel> : IVrfItemModel<TLegacyModel>, IVrfUnitModel where TLegacyModel : class {}
	public interface IVrfCommunicationModel<out TLegacyModel> : IVrfEntityModel<TLegacyModel>, IVrfCommunicationModel where TLegacyModel : class {}
	public interface IVrfDirectedCommunication<out TLegacyModel> : IVrfCommunicationModel<TLegacyModel>, IVrfDirectedCommunication where TLegacyModel : class {}
}
