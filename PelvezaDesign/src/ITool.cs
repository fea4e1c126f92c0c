using System.Drawing;
using System.Windows.Forms;

namespace Vrf.Design
{
    /// <summary>
    /// Представляет интерфейс редактора графических объектов.
    /// </summary>
    public interface ITool<out TVisual> where TVisual : Visual
    {
        /// <summary>
        /// May be null for tools that work on a layer without a target.
        /// </summary>
        TVisual Target { get; }
        
        /// <summary>
        /// Возвращает признак исключительного владения вводом данных пользователя.
        /// </summary>
        /// <returns>
        ///   <c>true</c>, если инструмент является единственным обработчиком событий ввода; иначе, <c>false</c>
        /// </returns>
        bool IsExclusive { get; }

        /// <summary>
        /// Вызывается перед процедурой отображения области видимости чертежа.
        /// </summary>
        /// <param name="g">
        /// Графический контекст, в который выполняется отображение.
        /// </param>
        /// <param name="viewport">
        /// Область видимости, в которой будет выполнено отображение.
        /// </param>
        void Render(Graphics g, IViewport viewport);

        /// <summary>
        /// Вызывается при нажатии кнопки мыши.
        /// </summary>
        /// <param name="mouseArgs">
        /// Данные о нажатии кнопки мыши.
        /// </param>
        /// <param name="viewport">
        /// Область видимости, в которой произошло нажатие кнопки мыши.
        /// </param>
        /// <returns>
        /// <c>true</c>, если данное событие обработано; иначе <c>false</c>.
        /// </returns>
        bool MouseDown(MouseArgs mouseArgs, IViewport viewport);

        /// <summary>
        /// Вызывается при отпускании кнопки мыши.
        /// </summary>
        /// <param name="mouseArgs">
        /// Данные об отпускании кнопки мыши.
        /// </param>
        /// <param name="viewport">
        /// Область видимости, в которой произошло отпускании кнопки мыши.
        /// </param>
        /// <returns>
        /// <c>true</c>, если данное событие обработано; иначе <c>false</c>.
        /// </returns>
        bool MouseUp(MouseArgs mouseArgs, IViewport viewport);

        /// <summary>
        /// Вызывается при щелчке кнопки мыши.
        /// </summary>
        /// <param name="mouseArgs">
        /// Данные о щелчке кнопки мыши.
        /// </param>
        /// <param name="viewport">
        /// Область видимости, в которой произошло нажатие кнопки мыши.
        /// </param>
        /// <returns>
        /// <c>true</c>, если данное событие обработано; иначе <c>false</c>.
        /// </returns>
        bool MouseClick(MouseArgs mouseArgs, IViewport viewport);

        /// <summary>
        /// Вызывается при двойном щелчке кнопки мыши.
        /// </summary>
        /// <param name="mouseArgs">
        /// Данные о нажатии кнопки мыши.
        /// </param>
        /// <param name="viewport">
        /// Область видимости, в которой произошло нажатие кнопки мыши.
        /// </param>
        /// <returns>
        /// <c>true</c>, если данное событие обработано; иначе <c>false</c>.
        /// </returns>
        bool MouseDoubleClick(MouseArgs mouseArgs, IViewport viewport);

        /// <summary>
        /// Вызывается при перемещении курсора мыши.
        /// </summary>
        /// <param name="mouseArgs">
        /// Данные о перемещении курсора мыши.
        /// </param>
        /// <param name="viewport">
        /// Область видимости, в которой произошло перемещения курсора мыши.
        /// </param>
        /// <returns>
        /// <c>true</c>, если данное событие обработано; иначе <c>false</c>.
        /// </returns>
        bool MouseMove(MouseArgs mouseArgs, IViewport viewport);

        /// <summary>
        /// Вызывается при нажатии клавиши на клавиатуре.
        /// </summary>
        /// <param name="keyEventArgs">
        /// Данные о нажатии клавиши.
        /// </param>
        /// <param name="viewport">
        /// Область видимости, в которой произошло нажатие клавиши.
        /// </param>
        /// <returns>
        /// <c>true</c>, если данное событие обработано; иначе <c>false</c>.
        /// </returns>
        bool KeyDown(KeyEventArgs keyEventArgs, IViewport viewport);

        /// <summary>
        /// Вызывается при отпускании клавиши на клавиатуре.
        /// </summary>
        /// <param name="keyEventArgs">
        /// Данные об отпускании клавиши.
        /// </param>
        /// <param name="viewport">
        /// Область видимости, в которой произошло отпускании клавиши.
        /// </param>
        /// <returns>
        /// <c>true</c>, если данное событие обработано; иначе <c>false</c>.
        /// </returns>
        bool KeyUp(KeyEventArgs keyEventArgs, IViewport viewport);

        /// <summary>
        /// Вызывается при активации инструмента.
        /// </summary>
        void Activate();

        /// <summary>
        /// Вызывается при деактивации инструмента.
        /// </summary>
        void Deactivate();
    }
}
