/*
 * Loads the program's bitmaps, icons and cursors from files under the Images folder beside the
 * executable into static fields that the whole application shares, and builds zoom-scaled
 * thumbnails of unit pictures. Part of the set is loaded by static initializers the first time the
 * class is touched. Most bitmap fields stay null until loadImages runs, and that method also keys
 * out their background colours. Each thumbnail method asks the screen image store in TSData for a
 * model's bitmap, falls back to Error, copies it, keys out magenta and scales it by zoom, a base
 * width and a factor the store supplies. loadImages must therefore have run before any thumbnail
 * is requested.
 */
using System;
using Talvato.CalculationObjects;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace LanriDor
{	
    /// <summary>
    /// Every member is static, so each image is shared by every user. Editing one in place, for
    /// example with MakeTransparent, changes it everywhere, which is why the thumbnail methods work
    /// on copies.
    /// </summary>
    public class TImages
    {
        /// <summary>
        /// A file of the program's Images folder, its path written with Windows separators.
        /// </summary>
        private static string ImageFile(string path)
        {
            // The leading backslash is dropped so that Path.Combine treats the rest as relative; a
            // rooted second argument would make Combine return that argument alone. Backslashes
            // then become the platform separator, so "\\Images\\error.bmp" turns into
            // Images/error.bmp under the base directory on Linux or macOS.
            return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path.Substring(1).Replace('\\', System.IO.Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// Each GetOudoorImageThumbnail call overwrites this with the bitmap it picked for the
        /// requested model. It therefore holds the last outdoor unit turned into a thumbnail, which
        /// can be the shared Error bitmap.
        /// </summary>
        public static System.Drawing.Bitmap OutDoorUnit = TImages.Outdoor5N;
        /// <summary>
        /// Fallback picture returned for any model the image store has no bitmap for. It is set by
        /// loadImages, which keys its white out at the very end.
        /// </summary>
        public static Bitmap Error;

        public static Bitmap solnoid;
        public static Bitmap solnoid_disabled;

        public static Bitmap PDF;
        public static Bitmap Branch_Right_Thumb;
        /// <summary>
        /// These initializers run in textual order the first time the class is used, before
        /// loadImages. A missing or unreadable file here makes type initialization fail with
        /// TypeInitializationException, after which every TImages member is unusable, not just this
        /// field.
        /// </summary>
        public static Bitmap Print_Up_Branch = (Bitmap)Bitmap.FromFile(ImageFile("\\Images\\branch_up_print.bmp"));
        public static Bitmap Print_Right_Branch = (Bitmap)Bitmap.FromFile(ImageFile("\\Images\\branch_right_print.bmp"));
        public static Bitmap Print_Left_Branch = (Bitmap)Bitmap.FromFile(ImageFile("\\Images\\branch_left_print.bmp"));
        public static Bitmap Print_Down_Branch = (Bitmap)Bitmap.FromFile(ImageFile("\\Images\\branch_down_print.bmp"));
		
        /// <summary>
        /// These are loaded here, but only loadImages keys out their magenta background. The four
        /// plain branch print images above are never made transparent in this class.
        /// </summary>
        public static Bitmap Print_Up_TBranch = (Bitmap)Bitmap.FromFile(ImageFile("\\Images\\OU_T_up_print.bmp"));
        public static Bitmap Print_Right_TBranch = (Bitmap)Bitmap.FromFile(ImageFile("\\Images\\OU_T_right_print.bmp"));
        public static Bitmap Print_Left_TBranch = (Bitmap)Bitmap.FromFile(ImageFile("\\Images\\OU_T_left_print.bmp"));
        public static Bitmap Print_Down_TBranch = (Bitmap)Bitmap.FromFile(ImageFile("\\Images\\OU_T_down_print.bmp"));

        public static Bitmap FUSE;
        public static Bitmap RapValveHiRes;
        private static Bitmap Outdoor5N;

        public static Bitmap rap_diag;
        public static Bitmap ball_diag;
        public static Bitmap ball_diag_horz;
        public static Bitmap solnoid_diag;
        public static Bitmap solnoid_double;
        public static Bitmap solnoid_diag_thumb;

        public static Bitmap ballValve_horiz;
        public static Bitmap ballValve_vert;

        public static Bitmap externalExpansionValve;

        public static Bitmap tb_OU_GHP;
        public static Bitmap tb_OU_Mini;
        public static Bitmap tb_OU_Split;
        public static Bitmap tb_OU_4;
        public static Bitmap tb_OU_5;
        public static Bitmap tb_OU_5N;
        public static Bitmap FSM_4_6;
        public static Bitmap FSM_8_10;
        public static Bitmap tb_BallValve;
        public static Bitmap tb_BallValveE;
        public static Bitmap tb_BallValve_disabled;
        public static Bitmap tb_BallValveE_disabled;
        public static Bitmap tb_OutDoorUnit;
        public static Bitmap tb_Branch;
        public static Bitmap tb_Header;
        public static Bitmap tb_Header_disabled;

        public static Bitmap gasSystem;
        public static Bitmap electricSystem;
        public static Bitmap splitSystem;
        public static Bitmap vrfSystem;

        public static Bitmap indoor_remote;

        public static Bitmap controller_LONWorks;
        public static Bitmap controller_AMY;
        public static Bitmap controller_OnOff;
        public static Bitmap controller_InterfaceAdaptor;
        
        public static Bitmap mnu_controller_LONWorks;
        public static Bitmap mnu_controller_AMY;
        public static Bitmap mnu_controller_OnOff;
        public static Bitmap mnu_controller_commsAdapter;
        public static Bitmap mnu_controller_intelligent;
        public static Bitmap mnu_controller_schedule;
        public static Bitmap mnu_controller_series_parallel_OU;
        public static Bitmap mnu_controller_series_parallel_IDU;
        public static Bitmap mnu_controller_system;
        public static Bitmap mnu_controller_interface_adaptor_for_FSM;
        public static Bitmap mnu_controller_local_adapter;
        public static Bitmap mnu_controller_standard;
        public static Bitmap mnu_controller_Simple;
        public static Bitmap mnu_controller_T10;
        public static Bitmap mnu_controller_clock;
        public static Bitmap mnu_controller_wireless;
        public static Bitmap mnu_controller_sensor;
        public static Bitmap mnu_controller_hotel;
        public static Bitmap mnu_controller_econavi;
        public static Bitmap mnu_controller_seriPara;
        public static Bitmap mnu_text;
        
        public static Bitmap sysObject_noOU;
        public static Bitmap sysObject_noOU_thumb;
        
        public static Bitmap talvatoDoc;
        
        public static Bitmap mnu_pipe_break;
        public static Bitmap mnu_vertical_segment;
        
        public static Bitmap mnu_cross_drawing_connector_control_wire;
        public static Bitmap mnu_cross_drawing_connector_group_wire;
        public static Bitmap mnu_cross_drawing_connector_pipe;

        public static Bitmap IndefiniteProgressBar;
        public static Bitmap AhuCoilExplanations;

        /// <summary>
        /// Readonly Image fields are loaded once by the static initializers and never keyed here,
        /// so they keep whatever transparency their PNG files carry.
        /// </summary>
        public static readonly Image WarningWithResolver
            = Image.FromFile(ImageFile("\\Images\\Process-Warning-icon.png"));
        public static readonly Image ResolveIcon
            = Image.FromFile(ImageFile("\\Images\\Tools-icon.png"));
        public static readonly Image PinIcon
            = Image.FromFile(ImageFile("\\Images\\pin-icon.png"));
        public static readonly Image ResolveElevationOnPiping
            = Image.FromFile(ImageFile("\\Images\\ResolveElevationOnPiping.png"));
        public static readonly Image ResolveElevationOnWiring
            = Image.FromFile(ImageFile("\\Images\\ResolveElevationOnWiring.png"));
        public static readonly Image ResolveElevationOnGroupWiring
            = Image.FromFile(ImageFile("\\Images\\ResolveElevationOnGroupWiring.png"));

        public static readonly Image AddVerticalSegment = Image.FromFile(ImageFile("\\Images\\ContextMenu\\verticalSegmentAdd.png"));

        public static readonly Image EditVerticalSegment = Image.FromFile(ImageFile("\\Images\\ContextMenu\\verticalSegmentEdit.png"));

        public static readonly Image RemoveVerticalSegment = Image.FromFile(ImageFile("\\Images\\ContextMenu\\verticalSegmentRemove.png"));
        
        public static readonly Image AddBentPoint = Image.FromFile(ImageFile("\\Images\\ContextMenu\\pointAdd.png"));
        
        public static readonly Image RemoveBentPoint = Image.FromFile(ImageFile("\\Images\\ContextMenu\\pointRemove.png"));
        
        public static Bitmap contextMenu_group_create;
        public static Bitmap contextMenu_group_add;
        public static Bitmap contextMenu_group_remove;
        public static Bitmap contextMenu_group_edit;
        public static Bitmap contextMenu_group_terminate;
        public static Bitmap contextMenu_group_set_master;
        public static Bitmap contextMenu_group_join;
        public static Bitmap contextMenu_remove;
        public static readonly Image RegularSegment = Image.FromFile(ImageFile("\\Images\\ContextMenu\\regularSegment.png"));

        public static readonly Image RemoveBallValve = Image.FromFile(ImageFile("\\Images\\ContextMenu\\ballValveRemove.png"));

        /// <summary>
        /// Image.FromFile keeps all of the GIF's frames. Unlike the readonly images above, this
        /// field can be reassigned.
        /// </summary>
        public static Image HeaderPopUp = Image.FromFile(ImageFile("\\Images\\header_animation.gif"));

        public static Image Snowflake 
            = Image.FromFile(ImageFile("\\Images\\snowflake.png"));

        // This is the cursor as chosen just at the beginning of "Add component operation"
        // before the first click
        public static System.Windows.Forms.Cursor AddToGroupCursor
            = new System.Windows.Forms.Cursor(ImageFile("\\Images\\add.cur"));

        /// <summary>
        /// Cursors are built directly from .cur files in the static initializers, so they exist
        /// before loadImages runs. A missing file fails class initialization just as a missing
        /// image does.
        /// </summary>
        public static System.Windows.Forms.Cursor RemoveFromGroupCursor
            = new System.Windows.Forms.Cursor(ImageFile("\\Images\\remove.cur"));

        public static System.Windows.Forms.Cursor openHandCursor
            = new System.Windows.Forms.Cursor(ImageFile("\\Images\\openHandCursor.cur"));

        public static System.Windows.Forms.Cursor closedHandCursor
            = new System.Windows.Forms.Cursor(ImageFile("\\Images\\closedHandCursor.cur"));  

        public static Bitmap local_adapter;

        /// <summary>
        /// Fills most of the bitmap fields that have no initializer and keys out their backgrounds.
        /// Until it runs those fields are null, and the thumbnail methods rely on Error being set.
        /// Each field is loaded before any MakeTransparent call on it, and every call builds new
        /// Bitmap objects that replace the previous ones.
        /// </summary>
        public static void loadImages()
        {
            // Both new Bitmap(path) and (Bitmap)Image.FromFile(path) read the file immediately and
            // throw if it is missing. A failure stops the method there and leaves the remaining
            // fields unset.
            Error = new Bitmap(ImageFile("\\Images\\error.bmp"));
            AhuCoilExplanations = new Bitmap(ImageFile("\\Images\\ahu_coil_explanation.jpg"));
            IndefiniteProgressBar = new Bitmap(ImageFile("\\Images\\IndefiniteProgressBar.gif"));
            talvatoDoc = new Bitmap(ImageFile("\\Images\\logo_doc.png"));
            // The logo has white keyed out right after loading. The colour is given explicitly
            // here, unlike the later no-argument calls.
            talvatoDoc.MakeTransparent(Color.White);
            sysObject_noOU = new Bitmap(ImageFile("\\Images\\noOutdoor.bmp"));
            

            controller_LONWorks = new Bitmap(ImageFile("\\Images\\LONWorks.bmp"));
            controller_AMY = new Bitmap(ImageFile("\\Images\\AMY.bmp"));
            controller_OnOff = new Bitmap(ImageFile("\\Images\\OnOff.bmp"));
            controller_InterfaceAdaptor = new Bitmap(ImageFile("\\Images\\InterfaceAdaptor2.bmp"));
            mnu_controller_LONWorks = new Bitmap(ImageFile("\\Images\\ImagesBar\\LONWorks_24.bmp"));
            mnu_controller_AMY = new Bitmap(ImageFile("\\Images\\ImagesBar\\AMY_24.bmp"));
            mnu_controller_OnOff= new Bitmap(ImageFile("\\Images\\ImagesBar\\OnOff_24.bmp"));
            mnu_controller_commsAdapter = new Bitmap(ImageFile("\\Images\\ImagesBar\\comms_adaptor_24.bmp"));
            mnu_controller_intelligent = new Bitmap(ImageFile("\\Images\\ImagesBar\\intelligent_24.bmp"));
            mnu_controller_schedule = new Bitmap(ImageFile("\\Images\\ImagesBar\\schedule_timer_24.bmp"));
            mnu_controller_series_parallel_OU = new Bitmap(ImageFile("\\Images\\ImagesBar\\series_parallel_24_OU.bmp"));
            mnu_controller_series_parallel_IDU = new Bitmap(ImageFile("\\Images\\ImagesBar\\series_parallel_24_IDU.bmp"));
            mnu_controller_system = new Bitmap(ImageFile("\\Images\\ImagesBar\\system_controller_24.bmp"));
            mnu_controller_Simple = new Bitmap(ImageFile("\\Images\\ImagesBar\\remote_simplified_24.bmp"));
            mnu_controller_T10 = new Bitmap(ImageFile("\\Images\\ImagesBar\\t10_24.bmp"));
            mnu_controller_clock = new Bitmap(ImageFile("\\Images\\ImagesBar\\clock.bmp"));
            mnu_controller_wireless = new Bitmap(ImageFile("\\Images\\ImagesBar\\remote_wireless_24.bmp"));
            mnu_controller_seriPara = new Bitmap(ImageFile("\\Images\\ImagesBar\\seri_para_24.bmp"));
            mnu_controller_sensor = new Bitmap(ImageFile("\\Images\\ImagesBar\\remote_sensor_24.bmp"));
            mnu_controller_standard = new Bitmap(ImageFile("\\Images\\ImagesBar\\remote_standard_24.bmp"));
            mnu_controller_interface_adaptor_for_FSM = new Bitmap(ImageFile("\\Images\\ImagesBar\\interface_adaptor_for_FSM_24.bmp"));
            mnu_controller_local_adapter = new Bitmap(ImageFile("\\Images\\ImagesBar\\local_adapter.png"));
            mnu_controller_hotel = new Bitmap(ImageFile("\\Images\\ImagesBar\\remote_hotel_24.bmp"));
            mnu_controller_econavi = new Bitmap(ImageFile("\\Images\\ImagesBar\\econavi_24.bmp"));

            mnu_text = new Bitmap(ImageFile("\\Images\\ImagesBar\\text_24.bmp"));


            tb_OU_GHP = new Bitmap(ImageFile("\\Images\\ImagesBar\\GHP_24.bmp"));
            tb_OU_Mini = new Bitmap(ImageFile("\\Images\\ImagesBar\\mini_24.bmp"));
            tb_OU_Split = new Bitmap(ImageFile("\\Images\\ImagesBar\\split_24.bmp"));
            tb_OU_4 = new Bitmap(ImageFile("\\Images\\ImagesBar\\OU4_24.bmp"));
            tb_OU_5 = new Bitmap(ImageFile("\\Images\\ImagesBar\\OU5_24.bmp"));
            tb_OU_5N = new Bitmap(ImageFile("\\Images\\ImagesBar\\OU5N_24.bmp"));
            FSM_4_6 = new Bitmap(ImageFile("\\Images\\ImagesBar\\FSM_4_6.bmp"));
            FSM_8_10 = new Bitmap(ImageFile("\\Images\\ImagesBar\\FSM_8_10.bmp"));

  

            gasSystem = new Bitmap(ImageFile("\\Images\\SystemTypes\\gasdriven.jpg"));
            electricSystem = new Bitmap(ImageFile("\\Images\\SystemTypes\\electric.jpg"));
            splitSystem = new Bitmap(ImageFile("\\Images\\SystemTypes\\split.jpg"));
            vrfSystem = new Bitmap(ImageFile("\\Images\\SystemTypes\\VRF.jpg"));

            indoor_remote = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\indoor_remote.bmp"));


            PDF = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\PDF.bmp"));

            RapValveHiRes = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\RapValve_HR.bmp"));
            // Magenta is the background key for these unit and valve pictures, the same key the
            // thumbnail methods apply to their copies.
            RapValveHiRes.MakeTransparent(Color.Magenta);

            Outdoor5N = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\OU5N.bmp"));
            FUSE = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\FUSE.bmp"));
			
			
			rap_diag = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\diagram_rap.bmp"));
            // The no-argument MakeTransparent keys out the colour of the bitmap's bottom-left
            // pixel, so these diagram files need their background colour in that corner.
            rap_diag.MakeTransparent();
            
			ball_diag = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\diagram_ball.bmp"));
            ball_diag.MakeTransparent();
           
		    ball_diag_horz = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\diagram_ball_horz.bmp"));
            ball_diag_horz.MakeTransparent();
            
		    // Unlike its neighbours, solnoid_diag is not made transparent anywhere in this method.
		    solnoid_diag = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\solnoid_valve.bmp"));
            
		    solnoid_double = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\solnoid_valve2.bmp"));
            solnoid_double.MakeTransparent(Color.Magenta);
            
			ballValve_horiz = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\ballValve_horiz.bmp"));
            ballValve_horiz.MakeTransparent(Color.Magenta);
            
			ballValve_vert = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\ballValve_vert.bmp"));
            ballValve_vert.MakeTransparent(Color.Magenta);
			
			externalExpansionValve = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\externalExpansionValve.bmp"));
            externalExpansionValve.MakeTransparent(Color.Magenta);
			
			solnoid = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\ImagesBar\\solnoid.bmp"));
            solnoid_disabled = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\ImagesBar\\solnoid_disabled.bmp"));

            tb_BallValve = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\ImagesBar\\BallValve_24.bmp"));
            tb_BallValveE = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\ImagesBar\\BallValveE_24.bmp"));

            tb_BallValve_disabled = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\ImagesBar\\BallValve_24_disabled.bmp"));
            tb_BallValveE_disabled = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\ImagesBar\\BallValveE_24_disabled.bmp"));

            tb_OutDoorUnit = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\ImagesBar\\OU_24.bmp"));
            tb_Branch = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\ImagesBar\\branch_24.bmp"));

            tb_Header = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\ImagesBar\\header_24.bmp"));
            tb_Header_disabled = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\ImagesBar\\header_24_disabled.bmp"));

            // Keying is done here in a block after the loads. Only the bitmaps named from here on
            // lose their background, so tb_BallValveE, tb_BallValveE_disabled, the tb_OU and FSM
            // icons, mnu_controller_hotel, mnu_controller_econavi and mnu_controller_local_adapter
            // keep theirs.
            tb_OutDoorUnit.MakeTransparent();
            tb_BallValve.MakeTransparent();
            tb_BallValve_disabled.MakeTransparent();
            tb_Branch.MakeTransparent();
            tb_Header.MakeTransparent();
            tb_Header_disabled.MakeTransparent();
            solnoid.MakeTransparent();
            solnoid_disabled.MakeTransparent();

            // These four fields were filled by the static initializers. This is the first point at
            // which their magenta becomes transparent; before loadImages runs they draw with the
            // magenta showing.
            Print_Right_TBranch.MakeTransparent(System.Drawing.Color.Magenta);
            Print_Up_TBranch.MakeTransparent(System.Drawing.Color.Magenta);
            Print_Left_TBranch.MakeTransparent(System.Drawing.Color.Magenta);
            Print_Down_TBranch.MakeTransparent(System.Drawing.Color.Magenta);


            indoor_remote.MakeTransparent();


            controller_LONWorks.MakeTransparent();
            controller_AMY.MakeTransparent();
            controller_OnOff.MakeTransparent();
            controller_InterfaceAdaptor.MakeTransparent();

            sysObject_noOU.MakeTransparent();

            mnu_controller_commsAdapter.MakeTransparent();
            mnu_controller_intelligent.MakeTransparent();
            mnu_controller_LONWorks.MakeTransparent();
            mnu_controller_AMY.MakeTransparent();
            mnu_controller_OnOff.MakeTransparent();
            mnu_controller_schedule.MakeTransparent();
            mnu_controller_series_parallel_OU.MakeTransparent();
            mnu_controller_series_parallel_IDU.MakeTransparent();
            mnu_controller_system.MakeTransparent();
            mnu_controller_seriPara.MakeTransparent();
            mnu_controller_sensor.MakeTransparent();
            mnu_controller_Simple.MakeTransparent();
            mnu_controller_standard.MakeTransparent();
            mnu_controller_T10.MakeTransparent();
            mnu_controller_clock.MakeTransparent();
            mnu_controller_wireless.MakeTransparent();
            mnu_text.MakeTransparent();
            mnu_controller_interface_adaptor_for_FSM.MakeTransparent();

            // These PNG tool and context-menu pictures are loaded without keying and keep the
            // alpha stored in the files.
            mnu_pipe_break = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\ImagesBar\\pipe_break.png"));
            mnu_vertical_segment = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\ImagesBar\\vertical_segment.png"));

            mnu_cross_drawing_connector_control_wire = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\ImagesBar\\cdc_control_wire.png"));
            mnu_cross_drawing_connector_group_wire = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\ImagesBar\\cdc_group_wire.png"));
            mnu_cross_drawing_connector_pipe = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\ImagesBar\\cdc_pipe.png"));

            contextMenu_group_create = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\ContextMenu\\group.png"));
            contextMenu_group_add = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\ContextMenu\\groupAdd.png"));
            contextMenu_group_remove = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\ContextMenu\\groupRemove.png"));
            contextMenu_group_edit = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\ContextMenu\\groupEdit.png"));
            contextMenu_group_terminate = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\ContextMenu\\groupTerminate.png"));
            contextMenu_group_set_master = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\ContextMenu\\groupMaster.png"));
            contextMenu_group_join = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\ContextMenu\\groupJoin.png"));
            contextMenu_remove = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\ContextMenu\\remove.png"));

            local_adapter = (Bitmap)System.Drawing.Image.FromFile(ImageFile("\\Images\\local_adapter_big.png"));

            // White, not magenta, is keyed out of the fallback picture. The thumbnail methods
            // still key only magenta on the copies they make of it.
            Error.MakeTransparent(Color.White);
        }

		/// <summary>
		/// Looks up the model's bitmap, or Error, and stores it in OutDoorUnit. It sizes the
		/// thumbnail from zoom, the store's scale and the picture's aspect ratio, then returns a
		/// new bitmap owned by the caller.
		/// </summary>
		public static Bitmap GetOudoorImageThumbnail(float zoom, TSData sd, bool controls, string pModel)
		{
		    // Starts at 1 and is passed by ref to the store lookup, so whatever factor is left in
		    // it multiplies the base width.
		    double pScale = 1.0d;
		    OutDoorUnit = getUnitImageBMPByModel(pModel, sd, ref pScale);

		    float aspect = GetAspect(OutDoorUnit);
            // The base width is 32 when controls is set and 48 otherwise. For example, zoom 1.5,
            // pScale 1 and controls false give 48 * 1.5 = 72; a 200 by 100 picture has aspect 2,
            // so the height becomes 72 / 2 = 36. Convert.ToInt32 rounds to the nearest integer,
            // with halves going to even.
            int width = controls ? Convert.ToInt32(32.0f * zoom * pScale) : Convert.ToInt32(48.0f * zoom * pScale);
		    int height = Convert.ToInt32(width/aspect);
		    FitThumbnailSize(ref width, ref height);
		    // Works on a copy so that keying magenta leaves the store's shared bitmap, or Error,
		    // unchanged.
		    Bitmap srcBitmap = new Bitmap(OutDoorUnit);

		    srcBitmap.MakeTransparent(Color.Magenta);

		    // GDI+ requires an abort delegate for GetThumbnailImage. ThumbnailCallback always
		    // returns false, so scaling is never aborted.
		    Bitmap thumbnail = (Bitmap) srcBitmap.GetThumbnailImage(width, height,
		        ThumbnailCallback,
		        IntPtr.Zero);

		    // The copy can be released once the thumbnail exists, because the thumbnail is a
		    // separate bitmap.
		    srcBitmap.Dispose();

		    // Magenta is keyed again on the scaled bitmap, so any pure magenta left after scaling
		    // also becomes transparent.
		    thumbnail.MakeTransparent(Color.Magenta);

		    return thumbnail;
		}

		/// <summary>
		/// Follows the same steps as the outdoor thumbnail, with a fixed base width of 56, and
		/// leaves OutDoorUnit untouched. For example, zoom 2 and pScale 0.5 give 56 * 2 * 0.5 = 56
		/// pixels wide; a picture with aspect 0.8 then gets a height of 56 / 0.8 = 70.
		/// </summary>
		public static Bitmap GetIndoorImageThumbnail(TSData sd, string model, float zoom)
		{
		    double pScale = 1.0d; //scale for size of single picture
            // The returned bitmap may be shared by the store or be Error itself, so it is only
            // read here and copied before any change.
            Bitmap pbuf = TImages.getUnitImageBMPByModel(model, sd, ref pScale);

			float aspect = GetAspect(pbuf);
            int width = Convert.ToInt32(56f * zoom * pScale);
			int height = Convert.ToInt32(width/aspect);
			FitThumbnailSize(ref width, ref height);
            Bitmap srcBitmap = new Bitmap(pbuf);

			srcBitmap.MakeTransparent(Color.Magenta);
            
			Bitmap thumbnail = (Bitmap)srcBitmap.GetThumbnailImage(width, height, ThumbnailCallback,
				IntPtr.Zero);
			srcBitmap.Dispose();
            
			thumbnail.MakeTransparent(Color.Magenta);
            
			return thumbnail;
        }

	    /// <summary>
	    /// Shared lookup for both thumbnail methods. The store can change pScale through the ref,
	    /// and when it returns null the Error bitmap stands in.
	    /// </summary>
	    private static Bitmap getUnitImageBMPByModel(string pModel, TSData sd, ref double pScale)
	    {
	        // The bitmap comes from the screen image store of the given TSData, so sd and its
	        // store must be set before a thumbnail is requested.
	        Bitmap srcBitmap = sd.imageStoreScreen.getBitmap(pModel, ref pScale);

	        // An unknown model yields the shared Error bitmap. That bitmap is null until
	        // loadImages has run, and GetAspect would then throw on it.
	        if (srcBitmap == null)
	        {
	            srcBitmap = Error;
	        }

	        return srcBitmap;
	    }

		/// <summary>
		/// Asked for no size (zoom 0, the callers' default), Windows' GDI+ makes a 120 by 120
		/// thumbnail; Mono's GetThumbnailImage throws on it instead, so that size is asked for.
		/// </summary>
		private static void FitThumbnailSize(ref int width, ref int height)
		{
			if (width == 0 && height == 0) width = height = 120;
		}

		/// <summary>
		/// Returns width over height as a float; a 200 by 100 bitmap gives 2.0, and dividing a
		/// width by it gives the matching height.
		/// </summary>
		public static float GetAspect(Bitmap image)
		{
			return Convert.ToSingle(image.Width)/Convert.ToSingle(image.Height);
		}
        
		/// <summary>
		/// Abort callback handed to GetThumbnailImage; returning false means the scaling is never
		/// cancelled.
		/// </summary>
		public static bool ThumbnailCallback()
		{
			return false;
		}
    }

}
