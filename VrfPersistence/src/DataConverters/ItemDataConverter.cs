/*
 * Converts generic system items between saved SystemItemData and the mounting or principle item
 * view models, carrying only their location. Saving creates the requested data type through its
 * parameterless constructor. Loading creates the requested view model type by reflection, then
 * casts the stored location to Point2D for mounting or System.Drawing.Point for principle views.
 */
using Vrf.Persistence.Data;
using Vrf.Presentation.ViewModels.Mounting;
using PrincipleItemViewModel = Vrf.Presentation.ViewModels.Principle.ItemViewModel;

namespace Vrf.Persistence.DataConverters
{
    /// <summary>
    /// Converts between item view data and model classes.
    /// </summary>
    public static class ItemDataConverter
    {
        public static T GetItemData<T>(ItemViewModel itemViewModel)
            where T : SystemItemData, new()
        {
            var itemData = new T()
                               {
                                   Location = itemViewModel.Location
                               };
            return itemData;
        }

        /// <summary>
        /// Principle locations are cast to Point3D for storage.
        /// </summary>
        public static T GetItemData<T>(PrincipleItemViewModel itemViewModel)
            where T : SystemItemData, new()
        {
            var itemData = new T()
                               {
                                   Location = (Point3D)itemViewModel.Location
                               };
            return itemData;
        }

        /// <summary>
        /// With a non-null parameter, the one-argument constructor is called; otherwise the
        /// parameterless one is. Activator.CreateInstance throws if the type lacks the matching
        /// constructor. Nothing but Location is restored.
        /// </summary>
        public static TItemModel GetMountingItem<TItemModel>(SystemItemData systemItemData, object parameter = null) where TItemModel : ItemViewModel
        {
            TItemModel itemViewModel = parameter != null ? (TItemModel)System.Activator.CreateInstance(typeof(TItemModel), parameter) : (TItemModel)System.Activator.CreateInstance(typeof(TItemModel));

            itemViewModel.Location = (Point2D)systemItemData.Location;
            return itemViewModel;
        }
        public static TItemModel GetPrincipleItem<TItemModel>(SystemItemData itemData, object parameter = null) where TItemModel : PrincipleItemViewModel
        {
            TItemModel itemViewModel = parameter != null ? (TItemModel)System.Activator.CreateInstance(typeof(TItemModel), parameter) : (TItemModel)System.Activator.CreateInstance(typeof(TItemModel));

            itemViewModel.Location = (System.Drawing.Point)itemData.Location;
            return itemViewModel;
        }
    }
}
