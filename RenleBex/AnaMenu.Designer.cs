namespace RenleBex
{
    partial class AnaMenu
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.contextMenuSecim = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuHafiza = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuMetin = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.dosyaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dosyaSecToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bellektenResimAlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TarayiciMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.DosyaKaydetMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.DosyaYazdirMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.xMLAyarDosyalarınıYendenYükleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.çıkışToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gorunumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fareModuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PanMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AlanSecMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AutoZoomMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.kaliteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DusukKaliteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.BiLinearKaliteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.BiCubicKaliteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.BiLinearKaliteHQMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.BiCubicKaliteHQMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.OtomatikKaliteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ZoomInMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ZoomOutMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.FitZoomMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.Zoom100Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomAlanKaplaMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomGenisligeGoreFitMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomBoyunaGoreFitMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.sayfaBasiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sayfaSonuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HafizaMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EvrakMenuGorunumu = new System.Windows.Forms.ToolStripMenuItem();
            this.KucultMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.BuyultMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.yenileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listeyiYenileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sayfaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RotateImageRightMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.RotateImageLeftMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.RotateImage180DereceMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.FlipsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AutoDeskUygulaMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditImageMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.bilgiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HepsiniSecMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.HicbiriniSecmeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.TersiniSecMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.işaretliSayfalarıSolaTaşıToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.işaretliSayfalarıSağaTaşıToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IsaretliSayfalariSilMenu1 = new System.Windows.Forms.ToolStripMenuItem();
            this.SilMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.taramaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TwainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.TwainMenuWithGUI = new System.Windows.Forms.ToolStripMenuItem();
            this.WiaMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CiftTarafliMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.BosSayfayiSilMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AutoDeskew = new System.Windows.Forms.ToolStripMenuItem();
            this.OtomatikKaydetMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ayarlarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GenelAyarlarMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.yardimToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zalrodexcomToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.renleBexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.istekÖneriBildirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hakkındaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDosyaSec = new System.Windows.Forms.ToolStripButton();
            this.TarayiciSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.TwainMenu1 = new System.Windows.Forms.ToolStripMenuItem();
            this.TwainMenuWithGUI2 = new System.Windows.Forms.ToolStripMenuItem();
            this.WiaMenu1 = new System.Windows.Forms.ToolStripMenuItem();
            this.OtomatikKaydetMenu1 = new System.Windows.Forms.ToolStripMenuItem();
            this.DosyaKaydetButton = new System.Windows.Forms.ToolStripButton();
            this.DosyaYazdirButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.btnEditImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.btnSeciliSolaTasi = new System.Windows.Forms.ToolStripButton();
            this.btnSeciliSagaTasi = new System.Windows.Forms.ToolStripButton();
            this.fareModuDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.PanMenu1 = new System.Windows.Forms.ToolStripMenuItem();
            this.AlanSecMenu1 = new System.Windows.Forms.ToolStripMenuItem();
            this.AutoZoomMenu1 = new System.Windows.Forms.ToolStripMenuItem();
            this.NothingMenu1 = new System.Windows.Forms.ToolStripMenuItem();
            this.kaliteDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.DusukKaliteMenu1 = new System.Windows.Forms.ToolStripMenuItem();
            this.BiLinearKaliteMenu1 = new System.Windows.Forms.ToolStripMenuItem();
            this.BiCubicKaliteMenu1 = new System.Windows.Forms.ToolStripMenuItem();
            this.BiLinearKaliteHQMenu1 = new System.Windows.Forms.ToolStripMenuItem();
            this.BiCubicKaliteHQMenu1 = new System.Windows.Forms.ToolStripMenuItem();
            this.OtomatikKaliteMenu1 = new System.Windows.Forms.ToolStripMenuItem();
            this.sayfayiTexteCevir = new System.Windows.Forms.ToolStripButton();
            this.btnOcrLang = new System.Windows.Forms.ToolStripButton();
            this.ilkSayfaMenu = new System.Windows.Forms.ToolStripButton();
            this.GeriSayfaMenu = new System.Windows.Forms.ToolStripButton();
            this.SayfaGosterMenu = new System.Windows.Forms.ToolStripLabel();
            this.NextSayfaMenu = new System.Windows.Forms.ToolStripButton();
            this.sonSayfaMenu = new System.Windows.Forms.ToolStripButton();
            this.ZoomOutButton = new System.Windows.Forms.ToolStripButton();
            this.ZoomComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.ZoomInButton = new System.Windows.Forms.ToolStripButton();
            this.FitZoomButton = new System.Windows.Forms.ToolStripButton();
            this.Zoom100Button = new System.Windows.Forms.ToolStripButton();
            this.zoomGenisligeGoreFitButton = new System.Windows.Forms.ToolStripButton();
            this.zoomBoyunaGoreFitButton = new System.Windows.Forms.ToolStripButton();
            this.bilgiCubugu = new System.Windows.Forms.ToolStripStatusLabel();
            this.TaramaSablonTextMenu = new System.Windows.Forms.ToolStripStatusLabel();
            this.TaramaSablonMenu = new System.Windows.Forms.ToolStripDropDownButton();
            this.TaramaSablonuBilgiMenu = new System.Windows.Forms.ToolStripStatusLabel();
            this.ResimBilgisiMenu = new System.Windows.Forms.ToolStripStatusLabel();
            this.label1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.GetirMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mnsecimiTextCevirNum = new System.Windows.Forms.ToolStripMenuItem();
            this.uzerineEkleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resimdeBolgeyiSilMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.seciliAlanDisiniSil = new System.Windows.Forms.ToolStripMenuItem();
            this.PanMenu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.AlanSecMenu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.kaliteToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.DusukKaliteMenu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.BiLinearKaliteMenu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.BiCubicKaliteMenu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.BiLinearKaliteHQMenu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.BiCubicKaliteHQMenu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.OtomatikKaliteMenu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.SeciliSolaTasiMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.SeciliSagaTasiMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.SeciliSolaTasiTumHareketMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.SeciliSagaTasiTumHareketMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.seciliOlanResmiSilToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnTumunuSec = new System.Windows.Forms.ToolStripMenuItem();
            this.mnTumunuKopyala = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSecimiKopyala = new System.Windows.Forms.ToolStripMenuItem();
            this.kaydetToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.zalrodexPreviewer1 = new RenleBex.ImagePreviewer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.myPictureBox1 = new RenleBex.ImageViewer();
            this.textBoxDosyaAciklama = new RenleBex.XTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuSecim.SuspendLayout();
            this.contextMenuHafiza.SuspendLayout();
            this.contextMenuMetin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dosyaToolStripMenuItem,
            this.gorunumToolStripMenuItem,
            this.sayfaToolStripMenuItem,
            this.taramaToolStripMenuItem,
            this.ayarlarToolStripMenuItem,
            this.yardimToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            // 
            // dosyaToolStripMenuItem
            // 
            this.dosyaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dosyaSecToolStripMenuItem,
            this.bellektenResimAlToolStripMenuItem,
            this.TarayiciMenu,
            this.toolStripSeparator1,
            this.DosyaKaydetMenu,
            this.DosyaYazdirMenu,
            this.toolStripSeparator2,
            this.xMLAyarDosyalarınıYendenYükleToolStripMenuItem,
            this.çıkışToolStripMenuItem});
            this.dosyaToolStripMenuItem.Name = "dosyaToolStripMenuItem";
            this.dosyaToolStripMenuItem.Text = "Dosya";
            // 
            // dosyaSecToolStripMenuItem
            // 
            this.dosyaSecToolStripMenuItem.Name = "dosyaSecToolStripMenuItem";
            this.dosyaSecToolStripMenuItem.Text = "Dosya Seç...";
            this.dosyaSecToolStripMenuItem.Click += new System.EventHandler(this.btnDosyaSec_Click);
            // 
            // bellektenResimAlToolStripMenuItem
            // 
            this.bellektenResimAlToolStripMenuItem.Name = "bellektenResimAlToolStripMenuItem";
            this.bellektenResimAlToolStripMenuItem.Text = "Bellekten Resim Al";
            this.bellektenResimAlToolStripMenuItem.Click += new System.EventHandler(this.bellektenResimAlToolStripMenuItem_Click);
            // 
            // TarayiciMenu
            // 
            this.TarayiciMenu.Name = "TarayiciMenu";
            this.TarayiciMenu.Text = "Tara";
            this.TarayiciMenu.ShortcutKeyDisplayString = "F8";
            this.TarayiciMenu.Click += new System.EventHandler(this.TarayiciMenuClick);
            // 
            // DosyaKaydetMenu
            // 
            this.DosyaKaydetMenu.Name = "DosyaKaydetMenu";
            this.DosyaKaydetMenu.Text = "Kaydet...";
            this.DosyaKaydetMenu.Click += new System.EventHandler(this.DosyaKaydetMenuClick);
            // 
            // DosyaYazdirMenu
            // 
            this.DosyaYazdirMenu.Name = "DosyaYazdirMenu";
            this.DosyaYazdirMenu.Text = "Yazdır...";
            this.DosyaYazdirMenu.ShortcutKeyDisplayString = "Ctrl+P";
            this.DosyaYazdirMenu.Click += new System.EventHandler(this.DosyaYazdirMenuClick);
            // 
            // xMLAyarDosyalarınıYendenYükleToolStripMenuItem
            // 
            this.xMLAyarDosyalarınıYendenYükleToolStripMenuItem.Name = "xMLAyarDosyalarınıYendenYükleToolStripMenuItem";
            this.xMLAyarDosyalarınıYendenYükleToolStripMenuItem.Text = "XML Ayar Dosyalarını Yeniden Yükle";
            this.xMLAyarDosyalarınıYendenYükleToolStripMenuItem.Click += new System.EventHandler(this.xMLAyarDosyalarınıYendenYükleToolStripMenuItem_Click);
            // 
            // çıkışToolStripMenuItem
            // 
            this.çıkışToolStripMenuItem.Name = "çıkışToolStripMenuItem";
            this.çıkışToolStripMenuItem.Text = "Çıkış";
            this.çıkışToolStripMenuItem.Click += new System.EventHandler(this.çıkışToolStripMenuItem_Click);
            // 
            // gorunumToolStripMenuItem
            // 
            this.gorunumToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fareModuToolStripMenuItem,
            this.kaliteToolStripMenuItem,
            this.zoomToolStripMenuItem,
            this.sayfaBasiToolStripMenuItem,
            this.sayfaSonuToolStripMenuItem,
            this.toolStripSeparator4,
            this.HafizaMenu,
            this.EvrakMenuGorunumu,
            this.KucultMenu,
            this.BuyultMenu,
            this.yenileToolStripMenuItem,
            this.listeyiYenileToolStripMenuItem});
            this.gorunumToolStripMenuItem.Name = "gorunumToolStripMenuItem";
            this.gorunumToolStripMenuItem.Text = "Görünüm";
            // 
            // fareModuToolStripMenuItem
            // 
            this.fareModuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PanMenu,
            this.AlanSecMenu,
            this.AutoZoomMenu});
            this.fareModuToolStripMenuItem.Name = "fareModuToolStripMenuItem";
            this.fareModuToolStripMenuItem.Text = "Fare Modu";
            // 
            // PanMenu
            // 
            this.PanMenu.Name = "PanMenu";
            this.PanMenu.Text = "Kaydır";
            this.PanMenu.Click += new System.EventHandler(this.MouseModeClick);
            // 
            // AlanSecMenu
            // 
            this.AlanSecMenu.Name = "AlanSecMenu";
            this.AlanSecMenu.Text = "Alan Seç";
            this.AlanSecMenu.Click += new System.EventHandler(this.MouseModeClick);
            // 
            // AutoZoomMenu
            // 
            this.AutoZoomMenu.Name = "AutoZoomMenu";
            this.AutoZoomMenu.Text = "Alan Yakınlaştır";
            this.AutoZoomMenu.Click += new System.EventHandler(this.MouseModeClick);
            // 
            // kaliteToolStripMenuItem
            // 
            this.kaliteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DusukKaliteMenu,
            this.BiLinearKaliteMenu,
            this.BiCubicKaliteMenu,
            this.BiLinearKaliteHQMenu,
            this.BiCubicKaliteHQMenu,
            this.toolStripSeparator3,
            this.OtomatikKaliteMenu});
            this.kaliteToolStripMenuItem.Name = "kaliteToolStripMenuItem";
            this.kaliteToolStripMenuItem.Text = "Görüntü Kalitesi";
            // 
            // DusukKaliteMenu
            // 
            this.DusukKaliteMenu.Name = "DusukKaliteMenu";
            this.DusukKaliteMenu.Text = "Düşük";
            this.DusukKaliteMenu.Click += new System.EventHandler(this.KaliteClick);
            // 
            // BiLinearKaliteMenu
            // 
            this.BiLinearKaliteMenu.Name = "BiLinearKaliteMenu";
            this.BiLinearKaliteMenu.Text = "Bilinear";
            this.BiLinearKaliteMenu.Click += new System.EventHandler(this.KaliteClick);
            // 
            // BiCubicKaliteMenu
            // 
            this.BiCubicKaliteMenu.Name = "BiCubicKaliteMenu";
            this.BiCubicKaliteMenu.Text = "Bicubic";
            this.BiCubicKaliteMenu.Click += new System.EventHandler(this.KaliteClick);
            // 
            // BiLinearKaliteHQMenu
            // 
            this.BiLinearKaliteHQMenu.Name = "BiLinearKaliteHQMenu";
            this.BiLinearKaliteHQMenu.Text = "Bilinear (Yüksek)";
            this.BiLinearKaliteHQMenu.Click += new System.EventHandler(this.KaliteClick);
            // 
            // BiCubicKaliteHQMenu
            // 
            this.BiCubicKaliteHQMenu.Name = "BiCubicKaliteHQMenu";
            this.BiCubicKaliteHQMenu.Text = "Bicubic (Yüksek)";
            this.BiCubicKaliteHQMenu.Click += new System.EventHandler(this.KaliteClick);
            // 
            // OtomatikKaliteMenu
            // 
            this.OtomatikKaliteMenu.Name = "OtomatikKaliteMenu";
            this.OtomatikKaliteMenu.Text = "Otomatik Kalite";
            this.OtomatikKaliteMenu.Click += new System.EventHandler(this.OtomatikKaliteClick);
            // 
            // zoomToolStripMenuItem
            // 
            this.zoomToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ZoomInMenu,
            this.ZoomOutMenu,
            this.FitZoomMenu,
            this.Zoom100Menu,
            this.zoomAlanKaplaMenu,
            this.zoomGenisligeGoreFitMenu,
            this.zoomBoyunaGoreFitMenu});
            this.zoomToolStripMenuItem.Name = "zoomToolStripMenuItem";
            this.zoomToolStripMenuItem.Text = "Yakınlaştırma";
            // 
            // ZoomInMenu
            // 
            this.ZoomInMenu.Name = "ZoomInMenu";
            this.ZoomInMenu.Text = "Yakınlaştır";
            this.ZoomInMenu.ShortcutKeyDisplayString = "Ctrl++";
            this.ZoomInMenu.Click += new System.EventHandler(this.ZoomInClick);
            // 
            // ZoomOutMenu
            // 
            this.ZoomOutMenu.Name = "ZoomOutMenu";
            this.ZoomOutMenu.Text = "Uzaklaştır";
            this.ZoomOutMenu.ShortcutKeyDisplayString = "Ctrl+-";
            this.ZoomOutMenu.Click += new System.EventHandler(this.ZoomOutClick);
            // 
            // FitZoomMenu
            // 
            this.FitZoomMenu.Name = "FitZoomMenu";
            this.FitZoomMenu.Text = "Sayfayı Sığdır";
            this.FitZoomMenu.Click += new System.EventHandler(this.FitZoomClick);
            // 
            // Zoom100Menu
            // 
            this.Zoom100Menu.Name = "Zoom100Menu";
            this.Zoom100Menu.Text = "%100";
            this.Zoom100Menu.Click += new System.EventHandler(this.Zoom100Click);
            // 
            // zoomAlanKaplaMenu
            // 
            this.zoomAlanKaplaMenu.Name = "zoomAlanKaplaMenu";
            this.zoomAlanKaplaMenu.Text = "Alanı Kapla";
            this.zoomAlanKaplaMenu.Click += new System.EventHandler(this.zoomAlanKaplaClick);
            // 
            // zoomGenisligeGoreFitMenu
            // 
            this.zoomGenisligeGoreFitMenu.Name = "zoomGenisligeGoreFitMenu";
            this.zoomGenisligeGoreFitMenu.Text = "Genişliğe Göre";
            this.zoomGenisligeGoreFitMenu.Click += new System.EventHandler(this.zoomGenisligeGoreFitClick);
            // 
            // zoomBoyunaGoreFitMenu
            // 
            this.zoomBoyunaGoreFitMenu.Name = "zoomBoyunaGoreFitMenu";
            this.zoomBoyunaGoreFitMenu.Text = "Boyuna Göre";
            this.zoomBoyunaGoreFitMenu.Click += new System.EventHandler(this.zoomBoyunaGoreFitClick);
            // 
            // sayfaBasiToolStripMenuItem
            // 
            this.sayfaBasiToolStripMenuItem.Name = "sayfaBasiToolStripMenuItem";
            this.sayfaBasiToolStripMenuItem.Text = "Sayfa Başı";
            this.sayfaBasiToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Home";
            this.sayfaBasiToolStripMenuItem.Click += new System.EventHandler(this.sayfaBasiToolStripMenuItem_Click);
            // 
            // sayfaSonuToolStripMenuItem
            // 
            this.sayfaSonuToolStripMenuItem.Name = "sayfaSonuToolStripMenuItem";
            this.sayfaSonuToolStripMenuItem.Text = "Sayfa Sonu";
            this.sayfaSonuToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+End";
            this.sayfaSonuToolStripMenuItem.Click += new System.EventHandler(this.sayfaSonuToolStripMenuItem_Click);
            // 
            // HafizaMenu
            // 
            this.HafizaMenu.Name = "HafizaMenu";
            this.HafizaMenu.Text = "Sayfa Şeridi";
            this.HafizaMenu.ShortcutKeyDisplayString = "F9";
            this.HafizaMenu.Click += new System.EventHandler(this.HafizaMenuClick);
            // 
            // EvrakMenuGorunumu
            // 
            this.EvrakMenuGorunumu.Name = "EvrakMenuGorunumu";
            this.EvrakMenuGorunumu.Checked = true;
            this.EvrakMenuGorunumu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.EvrakMenuGorunumu.Text = "Metin Paneli";
            this.EvrakMenuGorunumu.ShortcutKeyDisplayString = "F10";
            this.EvrakMenuGorunumu.Click += new System.EventHandler(this.EvrakMenuGorunumuClick);
            // 
            // KucultMenu
            // 
            this.KucultMenu.Name = "KucultMenu";
            this.KucultMenu.Text = "Önizlemeyi Küçült";
            this.KucultMenu.Click += new System.EventHandler(this.KucultMenuClick);
            // 
            // BuyultMenu
            // 
            this.BuyultMenu.Name = "BuyultMenu";
            this.BuyultMenu.Text = "Önizlemeyi Büyüt";
            this.BuyultMenu.Click += new System.EventHandler(this.BuyultMenuClick);
            // 
            // yenileToolStripMenuItem
            // 
            this.yenileToolStripMenuItem.Name = "yenileToolStripMenuItem";
            this.yenileToolStripMenuItem.Text = "Numaraları Yenile";
            this.yenileToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+F5";
            this.yenileToolStripMenuItem.Click += new System.EventHandler(this.yenileToolStripMenuItem_Click);
            // 
            // listeyiYenileToolStripMenuItem
            // 
            this.listeyiYenileToolStripMenuItem.Name = "listeyiYenileToolStripMenuItem";
            this.listeyiYenileToolStripMenuItem.Text = "Listeyi Yenile";
            this.listeyiYenileToolStripMenuItem.Click += new System.EventHandler(this.listeyiYenileToolStripMenuItem_Click);
            // 
            // sayfaToolStripMenuItem
            // 
            this.sayfaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RotateImageRightMenu,
            this.RotateImageLeftMenu,
            this.RotateImage180DereceMenu,
            this.FlipsMenu,
            this.AutoDeskUygulaMenu,
            this.EditImageMenu,
            this.bilgiToolStripMenuItem,
            this.toolStripSeparator5,
            this.HepsiniSecMenu,
            this.HicbiriniSecmeMenu,
            this.TersiniSecMenu,
            this.toolStripSeparator6,
            this.işaretliSayfalarıSolaTaşıToolStripMenuItem,
            this.işaretliSayfalarıSağaTaşıToolStripMenuItem,
            this.toolStripSeparator7,
            this.IsaretliSayfalariSilMenu1,
            this.SilMenu});
            this.sayfaToolStripMenuItem.Name = "sayfaToolStripMenuItem";
            this.sayfaToolStripMenuItem.Text = "Sayfa";
            // 
            // RotateImageRightMenu
            // 
            this.RotateImageRightMenu.Name = "RotateImageRightMenu";
            this.RotateImageRightMenu.Text = "Sağa Döndür";
            this.RotateImageRightMenu.Click += new System.EventHandler(this.RotateImageRightClick);
            // 
            // RotateImageLeftMenu
            // 
            this.RotateImageLeftMenu.Name = "RotateImageLeftMenu";
            this.RotateImageLeftMenu.Text = "Sola Döndür";
            this.RotateImageLeftMenu.Click += new System.EventHandler(this.RotateImageLeftClick);
            // 
            // RotateImage180DereceMenu
            // 
            this.RotateImage180DereceMenu.Name = "RotateImage180DereceMenu";
            this.RotateImage180DereceMenu.Text = "180° Döndür";
            this.RotateImage180DereceMenu.Click += new System.EventHandler(this.RotateImage180DereceClick);
            // 
            // FlipsMenu
            // 
            this.FlipsMenu.Name = "FlipsMenu";
            this.FlipsMenu.Text = "Yatay Çevir";
            this.FlipsMenu.Click += new System.EventHandler(this.FlipsMenuClick);
            // 
            // AutoDeskUygulaMenu
            // 
            this.AutoDeskUygulaMenu.Name = "AutoDeskUygulaMenu";
            this.AutoDeskUygulaMenu.Text = "Eğikliği Düzelt";
            this.AutoDeskUygulaMenu.ShortcutKeyDisplayString = "F2";
            this.AutoDeskUygulaMenu.Click += new System.EventHandler(this.AutoDeskewUygulaClick);
            // 
            // EditImageMenu
            // 
            this.EditImageMenu.Name = "EditImageMenu";
            this.EditImageMenu.Text = "Resmi Düzenle...";
            this.EditImageMenu.Click += new System.EventHandler(this.btnEditImage_Click);
            // 
            // bilgiToolStripMenuItem
            // 
            this.bilgiToolStripMenuItem.Name = "bilgiToolStripMenuItem";
            this.bilgiToolStripMenuItem.Text = "Sayfa Bilgisi";
            this.bilgiToolStripMenuItem.Click += new System.EventHandler(this.bilgiToolStripMenuItem_Click_1);
            // 
            // HepsiniSecMenu
            // 
            this.HepsiniSecMenu.Name = "HepsiniSecMenu";
            this.HepsiniSecMenu.Text = "Hepsini İşaretle";
            this.HepsiniSecMenu.ShortcutKeyDisplayString = "Ctrl+A";
            this.HepsiniSecMenu.Click += new System.EventHandler(this.HepsiniSecClick);
            // 
            // HicbiriniSecmeMenu
            // 
            this.HicbiriniSecmeMenu.Name = "HicbiriniSecmeMenu";
            this.HicbiriniSecmeMenu.Text = "Hiçbirini İşaretleme";
            this.HicbiriniSecmeMenu.Click += new System.EventHandler(this.HicbiriniSecmeClick);
            // 
            // TersiniSecMenu
            // 
            this.TersiniSecMenu.Name = "TersiniSecMenu";
            this.TersiniSecMenu.Text = "İşaretleri Ters Çevir";
            this.TersiniSecMenu.Click += new System.EventHandler(this.TersiniSecClick);
            // 
            // işaretliSayfalarıSolaTaşıToolStripMenuItem
            // 
            this.işaretliSayfalarıSolaTaşıToolStripMenuItem.Name = "işaretliSayfalarıSolaTaşıToolStripMenuItem";
            this.işaretliSayfalarıSolaTaşıToolStripMenuItem.Text = "İşaretli Sayfaları Sola Taşı";
            this.işaretliSayfalarıSolaTaşıToolStripMenuItem.Click += new System.EventHandler(this.işaretliSayfalarıSolaTaşıToolStripMenuItem_Click);
            // 
            // işaretliSayfalarıSağaTaşıToolStripMenuItem
            // 
            this.işaretliSayfalarıSağaTaşıToolStripMenuItem.Name = "işaretliSayfalarıSağaTaşıToolStripMenuItem";
            this.işaretliSayfalarıSağaTaşıToolStripMenuItem.Text = "İşaretli Sayfaları Sağa Taşı";
            this.işaretliSayfalarıSağaTaşıToolStripMenuItem.Click += new System.EventHandler(this.işaretliSayfalarıSağaTaşıToolStripMenuItem_Click);
            // 
            // IsaretliSayfalariSilMenu1
            // 
            this.IsaretliSayfalariSilMenu1.Name = "IsaretliSayfalariSilMenu1";
            this.IsaretliSayfalariSilMenu1.Text = "İşaretli Sayfaları Sil";
            this.IsaretliSayfalariSilMenu1.Click += new System.EventHandler(this.IsaretliSayfalariSilMenu1_Click);
            // 
            // SilMenu
            // 
            this.SilMenu.Name = "SilMenu";
            this.SilMenu.Text = "Tüm Sayfaları Sil";
            this.SilMenu.ShortcutKeyDisplayString = "Ctrl+Q";
            this.SilMenu.Click += new System.EventHandler(this.SilMenuClick);
            // 
            // taramaToolStripMenuItem
            // 
            this.taramaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TwainMenu,
            this.TwainMenuWithGUI,
            this.WiaMenu,
            this.toolStripSeparator8,
            this.CiftTarafliMenu,
            this.BosSayfayiSilMenu,
            this.AutoDeskew,
            this.OtomatikKaydetMenu});
            this.taramaToolStripMenuItem.Name = "taramaToolStripMenuItem";
            this.taramaToolStripMenuItem.Text = "Tarama";
            // 
            // TwainMenu
            // 
            this.TwainMenu.Name = "TwainMenu";
            this.TwainMenu.Text = "TWAIN";
            this.TwainMenu.Click += new System.EventHandler(this.TwainMenuClick);
            // 
            // TwainMenuWithGUI
            // 
            this.TwainMenuWithGUI.Name = "TwainMenuWithGUI";
            this.TwainMenuWithGUI.Text = "TWAIN (Arayüzlü)";
            this.TwainMenuWithGUI.Click += new System.EventHandler(this.TwainMenuWithGUI_Click);
            // 
            // WiaMenu
            // 
            this.WiaMenu.Name = "WiaMenu";
            this.WiaMenu.Text = "WIA";
            this.WiaMenu.Click += new System.EventHandler(this.WiaMenuClick);
            // 
            // CiftTarafliMenu
            // 
            this.CiftTarafliMenu.Name = "CiftTarafliMenu";
            this.CiftTarafliMenu.Text = "Çift Taraflı";
            this.CiftTarafliMenu.Click += new System.EventHandler(this.CiftTarafliMenuClick);
            // 
            // BosSayfayiSilMenu
            // 
            this.BosSayfayiSilMenu.Name = "BosSayfayiSilMenu";
            this.BosSayfayiSilMenu.Text = "Boş Sayfaları Sil";
            this.BosSayfayiSilMenu.Click += new System.EventHandler(this.BosSayfayiSilMenuClick);
            // 
            // AutoDeskew
            // 
            this.AutoDeskew.Name = "AutoDeskew";
            this.AutoDeskew.Text = "Otomatik Eğiklik Düzeltme";
            this.AutoDeskew.Click += new System.EventHandler(this.AutoDeskewMenuClick);
            // 
            // OtomatikKaydetMenu
            // 
            this.OtomatikKaydetMenu.Name = "OtomatikKaydetMenu";
            this.OtomatikKaydetMenu.Text = "Otomatik Kaydet";
            this.OtomatikKaydetMenu.Click += new System.EventHandler(this.OtomatikKaydetClick);
            // 
            // ayarlarToolStripMenuItem
            // 
            this.ayarlarToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GenelAyarlarMenu});
            this.ayarlarToolStripMenuItem.Name = "ayarlarToolStripMenuItem";
            this.ayarlarToolStripMenuItem.Text = "Ayarlar";
            // 
            // GenelAyarlarMenu
            // 
            this.GenelAyarlarMenu.Name = "GenelAyarlarMenu";
            this.GenelAyarlarMenu.Text = "Genel Ayarlar...";
            this.GenelAyarlarMenu.Click += new System.EventHandler(this.GenelAyarlarMenuClick);
            // 
            // yardimToolStripMenuItem
            // 
            this.yardimToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zalrodexcomToolStripMenuItem1,
            this.renleBexToolStripMenuItem,
            this.istekÖneriBildirToolStripMenuItem,
            this.hakkındaToolStripMenuItem});
            this.yardimToolStripMenuItem.Name = "yardimToolStripMenuItem";
            this.yardimToolStripMenuItem.Text = "Yardım";
            // 
            // zalrodexcomToolStripMenuItem1
            // 
            this.zalrodexcomToolStripMenuItem1.Name = "zalrodexcomToolStripMenuItem1";
            this.zalrodexcomToolStripMenuItem1.Text = "www.scanner-vendor.example";
            this.zalrodexcomToolStripMenuItem1.Click += new System.EventHandler(this.zalrodexcomToolStripMenuItem1_Click);
            // 
            // renleBexToolStripMenuItem
            // 
            this.renleBexToolStripMenuItem.Name = "renleBexToolStripMenuItem";
            this.renleBexToolStripMenuItem.Text = "EdysScanner Sayfası";
            this.renleBexToolStripMenuItem.Click += new System.EventHandler(this.renleBexToolStripMenuItem_Click);
            // 
            // istekÖneriBildirToolStripMenuItem
            // 
            this.istekÖneriBildirToolStripMenuItem.Name = "istekÖneriBildirToolStripMenuItem";
            this.istekÖneriBildirToolStripMenuItem.Text = "İstek / Öneri Bildir";
            this.istekÖneriBildirToolStripMenuItem.Click += new System.EventHandler(this.istekÖneriBildirToolStripMenuItem_Click);
            // 
            // hakkındaToolStripMenuItem
            // 
            this.hakkındaToolStripMenuItem.Name = "hakkındaToolStripMenuItem";
            this.hakkındaToolStripMenuItem.Text = "Hakkında";
            this.hakkındaToolStripMenuItem.Click += new System.EventHandler(this.hakkındaToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDosyaSec,
            this.TarayiciSplitButton,
            this.DosyaKaydetButton,
            this.DosyaYazdirButton,
            this.toolStripSeparator10,
            this.toolStripButton5,
            this.btnEditImage,
            this.toolStripButton8,
            this.btnSeciliSolaTasi,
            this.btnSeciliSagaTasi,
            this.toolStripSeparator11,
            this.fareModuDropDownButton,
            this.kaliteDropDownButton,
            this.toolStripSeparator13,
            this.sayfayiTexteCevir,
            this.btnOcrLang});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            // 
            // btnDosyaSec
            // 
            this.btnDosyaSec.Name = "btnDosyaSec";
            this.btnDosyaSec.Text = "Dosya Seç";
            this.btnDosyaSec.Click += new System.EventHandler(this.btnDosyaSec_Click);
            // 
            // TarayiciSplitButton
            // 
            this.TarayiciSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TwainMenu1,
            this.TwainMenuWithGUI2,
            this.WiaMenu1,
            this.toolStripSeparator9,
            this.OtomatikKaydetMenu1});
            this.TarayiciSplitButton.Name = "TarayiciSplitButton";
            this.TarayiciSplitButton.Text = "Tara";
            this.TarayiciSplitButton.ButtonClick += new System.EventHandler(this.TarayiciMenuClick);
            // 
            // TwainMenu1
            // 
            this.TwainMenu1.Name = "TwainMenu1";
            this.TwainMenu1.Text = "TWAIN";
            this.TwainMenu1.Click += new System.EventHandler(this.TwainMenuClick);
            // 
            // TwainMenuWithGUI2
            // 
            this.TwainMenuWithGUI2.Name = "TwainMenuWithGUI2";
            this.TwainMenuWithGUI2.Text = "TWAIN (Arayüzlü)";
            this.TwainMenuWithGUI2.Click += new System.EventHandler(this.TwainMenuWithGUI_Click);
            // 
            // WiaMenu1
            // 
            this.WiaMenu1.Name = "WiaMenu1";
            this.WiaMenu1.Text = "WIA";
            this.WiaMenu1.Click += new System.EventHandler(this.WiaMenuClick);
            // 
            // OtomatikKaydetMenu1
            // 
            this.OtomatikKaydetMenu1.Name = "OtomatikKaydetMenu1";
            this.OtomatikKaydetMenu1.Text = "Otomatik Kaydet";
            this.OtomatikKaydetMenu1.Click += new System.EventHandler(this.OtomatikKaydetClick);
            // 
            // DosyaKaydetButton
            // 
            this.DosyaKaydetButton.Name = "DosyaKaydetButton";
            this.DosyaKaydetButton.Text = "Kaydet";
            this.DosyaKaydetButton.Click += new System.EventHandler(this.DosyaKaydetMenuClick);
            // 
            // DosyaYazdirButton
            // 
            this.DosyaYazdirButton.Name = "DosyaYazdirButton";
            this.DosyaYazdirButton.Text = "Yazdır";
            this.DosyaYazdirButton.Click += new System.EventHandler(this.DosyaYazdirMenuClick);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Checked = true;
            this.toolStripButton5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButton5.Text = "Şerit";
            this.toolStripButton5.Click += new System.EventHandler(this.HafizaMenuClick);
            // 
            // btnEditImage
            // 
            this.btnEditImage.Name = "btnEditImage";
            this.btnEditImage.Text = "Düzenle";
            this.btnEditImage.Click += new System.EventHandler(this.btnEditImage_Click);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Text = "Sayfayı Sil";
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            // 
            // btnSeciliSolaTasi
            // 
            this.btnSeciliSolaTasi.Name = "btnSeciliSolaTasi";
            this.btnSeciliSolaTasi.Text = "◄";
            this.btnSeciliSolaTasi.Click += new System.EventHandler(this.btnSeciliSolaTasi_Click);
            this.btnSeciliSolaTasi.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnSeciliSolaTasi_MouseUp);
            // 
            // btnSeciliSagaTasi
            // 
            this.btnSeciliSagaTasi.Name = "btnSeciliSagaTasi";
            this.btnSeciliSagaTasi.Text = "►";
            this.btnSeciliSagaTasi.Click += new System.EventHandler(this.btnSeciliSagaTasi_Click);
            this.btnSeciliSagaTasi.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnSeciliSagaTasi_MouseUp);
            // 
            // fareModuDropDownButton
            // 
            this.fareModuDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PanMenu1,
            this.AlanSecMenu1,
            this.AutoZoomMenu1,
            this.NothingMenu1});
            this.fareModuDropDownButton.Name = "fareModuDropDownButton";
            this.fareModuDropDownButton.Text = "Fare";
            // 
            // PanMenu1
            // 
            this.PanMenu1.Name = "PanMenu1";
            this.PanMenu1.Text = "Kaydır";
            this.PanMenu1.Click += new System.EventHandler(this.MouseModeClick);
            // 
            // AlanSecMenu1
            // 
            this.AlanSecMenu1.Name = "AlanSecMenu1";
            this.AlanSecMenu1.Text = "Alan Seç";
            this.AlanSecMenu1.Click += new System.EventHandler(this.MouseModeClick);
            // 
            // AutoZoomMenu1
            // 
            this.AutoZoomMenu1.Name = "AutoZoomMenu1";
            this.AutoZoomMenu1.Text = "Alan Yakınlaştır";
            this.AutoZoomMenu1.Click += new System.EventHandler(this.MouseModeClick);
            // 
            // NothingMenu1
            // 
            this.NothingMenu1.Name = "NothingMenu1";
            this.NothingMenu1.Text = "Hiçbiri";
            this.NothingMenu1.Click += new System.EventHandler(this.MouseModeClick);
            // 
            // kaliteDropDownButton
            // 
            this.kaliteDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DusukKaliteMenu1,
            this.BiLinearKaliteMenu1,
            this.BiCubicKaliteMenu1,
            this.BiLinearKaliteHQMenu1,
            this.BiCubicKaliteHQMenu1,
            this.toolStripSeparator12,
            this.OtomatikKaliteMenu1});
            this.kaliteDropDownButton.Name = "kaliteDropDownButton";
            this.kaliteDropDownButton.Text = "Kalite";
            // 
            // DusukKaliteMenu1
            // 
            this.DusukKaliteMenu1.Name = "DusukKaliteMenu1";
            this.DusukKaliteMenu1.Text = "Düşük";
            this.DusukKaliteMenu1.Click += new System.EventHandler(this.KaliteClick);
            // 
            // BiLinearKaliteMenu1
            // 
            this.BiLinearKaliteMenu1.Name = "BiLinearKaliteMenu1";
            this.BiLinearKaliteMenu1.Text = "Bilinear";
            this.BiLinearKaliteMenu1.Click += new System.EventHandler(this.KaliteClick);
            // 
            // BiCubicKaliteMenu1
            // 
            this.BiCubicKaliteMenu1.Name = "BiCubicKaliteMenu1";
            this.BiCubicKaliteMenu1.Text = "Bicubic";
            this.BiCubicKaliteMenu1.Click += new System.EventHandler(this.KaliteClick);
            // 
            // BiLinearKaliteHQMenu1
            // 
            this.BiLinearKaliteHQMenu1.Name = "BiLinearKaliteHQMenu1";
            this.BiLinearKaliteHQMenu1.Text = "Bilinear (Yüksek)";
            this.BiLinearKaliteHQMenu1.Click += new System.EventHandler(this.KaliteClick);
            // 
            // BiCubicKaliteHQMenu1
            // 
            this.BiCubicKaliteHQMenu1.Name = "BiCubicKaliteHQMenu1";
            this.BiCubicKaliteHQMenu1.Text = "Bicubic (Yüksek)";
            this.BiCubicKaliteHQMenu1.Click += new System.EventHandler(this.KaliteClick);
            // 
            // OtomatikKaliteMenu1
            // 
            this.OtomatikKaliteMenu1.Name = "OtomatikKaliteMenu1";
            this.OtomatikKaliteMenu1.Text = "Otomatik Kalite";
            this.OtomatikKaliteMenu1.Click += new System.EventHandler(this.OtomatikKaliteClick);
            // 
            // sayfayiTexteCevir
            // 
            this.sayfayiTexteCevir.Name = "sayfayiTexteCevir";
            this.sayfayiTexteCevir.Text = "Metne Çevir";
            this.sayfayiTexteCevir.Click += new System.EventHandler(this.sayfayiTexteCevir_Click);
            // 
            // btnOcrLang
            // 
            this.btnOcrLang.Name = "btnOcrLang";
            this.btnOcrLang.Text = "OCR: tur";
            this.btnOcrLang.Click += new System.EventHandler(this.btnOcrLang_Click);
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ilkSayfaMenu,
            this.GeriSayfaMenu,
            this.SayfaGosterMenu,
            this.NextSayfaMenu,
            this.sonSayfaMenu,
            this.toolStripSeparator14,
            this.ZoomOutButton,
            this.ZoomComboBox,
            this.ZoomInButton,
            this.FitZoomButton,
            this.Zoom100Button,
            this.zoomGenisligeGoreFitButton,
            this.zoomBoyunaGoreFitButton});
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip3.SizeChanged += new System.EventHandler(this.toolStrip3_SizeChanged);
            // 
            // ilkSayfaMenu
            // 
            this.ilkSayfaMenu.Name = "ilkSayfaMenu";
            this.ilkSayfaMenu.Text = "|◄";
            this.ilkSayfaMenu.Click += new System.EventHandler(this.ilkSayfaClick);
            // 
            // GeriSayfaMenu
            // 
            this.GeriSayfaMenu.Name = "GeriSayfaMenu";
            this.GeriSayfaMenu.Text = "◄";
            this.GeriSayfaMenu.Click += new System.EventHandler(this.GeriSayfaMenuClick);
            // 
            // SayfaGosterMenu
            // 
            this.SayfaGosterMenu.Name = "SayfaGosterMenu";
            this.SayfaGosterMenu.Text = "0/0";
            // 
            // NextSayfaMenu
            // 
            this.NextSayfaMenu.Name = "NextSayfaMenu";
            this.NextSayfaMenu.Text = "►";
            this.NextSayfaMenu.Click += new System.EventHandler(this.NextSayfaClick);
            // 
            // sonSayfaMenu
            // 
            this.sonSayfaMenu.Name = "sonSayfaMenu";
            this.sonSayfaMenu.Text = "►|";
            this.sonSayfaMenu.Click += new System.EventHandler(this.sonSayfaClick);
            // 
            // ZoomOutButton
            // 
            this.ZoomOutButton.Name = "ZoomOutButton";
            this.ZoomOutButton.Text = "-";
            this.ZoomOutButton.Click += new System.EventHandler(this.ZoomOutClick);
            // 
            // ZoomComboBox
            // 
            this.ZoomComboBox.Name = "ZoomComboBox";
            this.ZoomComboBox.Size = new System.Drawing.Size(75, 25);
            this.ZoomComboBox.Text = "";
            this.ZoomComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ZoomGirisKeyDown);
            this.ZoomComboBox.SelectedIndexChanged += new System.EventHandler(this.ZoomGirisSelectedIndexChanged);
            // 
            // ZoomInButton
            // 
            this.ZoomInButton.Name = "ZoomInButton";
            this.ZoomInButton.Text = "+";
            this.ZoomInButton.Click += new System.EventHandler(this.ZoomInClick);
            // 
            // FitZoomButton
            // 
            this.FitZoomButton.Name = "FitZoomButton";
            this.FitZoomButton.Text = "Sığdır";
            this.FitZoomButton.Click += new System.EventHandler(this.FitZoomClick);
            // 
            // Zoom100Button
            // 
            this.Zoom100Button.Name = "Zoom100Button";
            this.Zoom100Button.Text = "%100";
            this.Zoom100Button.Click += new System.EventHandler(this.Zoom100Click);
            // 
            // zoomGenisligeGoreFitButton
            // 
            this.zoomGenisligeGoreFitButton.Name = "zoomGenisligeGoreFitButton";
            this.zoomGenisligeGoreFitButton.Text = "Genişlik";
            this.zoomGenisligeGoreFitButton.Click += new System.EventHandler(this.zoomGenisligeGoreFitClick);
            // 
            // zoomBoyunaGoreFitButton
            // 
            this.zoomBoyunaGoreFitButton.Name = "zoomBoyunaGoreFitButton";
            this.zoomBoyunaGoreFitButton.Text = "Boy";
            this.zoomBoyunaGoreFitButton.Click += new System.EventHandler(this.zoomBoyunaGoreFitClick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bilgiCubugu,
            this.TaramaSablonTextMenu,
            this.TaramaSablonMenu,
            this.TaramaSablonuBilgiMenu,
            this.ResimBilgisiMenu,
            this.label1});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizeChanged += new System.EventHandler(this.StatusMenuSizeChanged);
            // 
            // bilgiCubugu
            // 
            this.bilgiCubugu.Name = "bilgiCubugu";
            this.bilgiCubugu.Text = "";
            // 
            // TaramaSablonTextMenu
            // 
            this.TaramaSablonTextMenu.Name = "TaramaSablonTextMenu";
            this.TaramaSablonTextMenu.Text = "Tarama Şablonu:";
            // 
            // TaramaSablonMenu
            // 
            this.TaramaSablonMenu.Name = "TaramaSablonMenu";
            this.TaramaSablonMenu.Text = "";
            // 
            // TaramaSablonuBilgiMenu
            // 
            this.TaramaSablonuBilgiMenu.Name = "TaramaSablonuBilgiMenu";
            this.TaramaSablonuBilgiMenu.Text = "";
            // 
            // ResimBilgisiMenu
            // 
            this.ResimBilgisiMenu.Name = "ResimBilgisiMenu";
            this.ResimBilgisiMenu.Text = "";
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.IsLink = true;
            this.label1.Text = "www.scanner-vendor.example";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // contextMenuSecim
            // 
            this.contextMenuSecim.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GetirMenu,
            this.mnsecimiTextCevirNum,
            this.uzerineEkleToolStripMenuItem,
            this.toolStripSeparator15,
            this.resimdeBolgeyiSilMenu,
            this.seciliAlanDisiniSil,
            this.toolStripSeparator16,
            this.PanMenu2,
            this.AlanSecMenu2,
            this.kaliteToolStripMenuItem2});
            this.contextMenuSecim.Name = "contextMenuSecim";
            // 
            // GetirMenu
            // 
            this.GetirMenu.Name = "GetirMenu";
            this.GetirMenu.Text = "Metne Çevir";
            this.GetirMenu.Click += new System.EventHandler(this.GetirMenuClick);
            // 
            // mnsecimiTextCevirNum
            // 
            this.mnsecimiTextCevirNum.Name = "mnsecimiTextCevirNum";
            this.mnsecimiTextCevirNum.Text = "Sayıya Çevir";
            this.mnsecimiTextCevirNum.Click += new System.EventHandler(this.mnsecimiTextCevirNum_Click);
            // 
            // uzerineEkleToolStripMenuItem
            // 
            this.uzerineEkleToolStripMenuItem.Name = "uzerineEkleToolStripMenuItem";
            this.uzerineEkleToolStripMenuItem.Text = "Üzerine Ekle";
            this.uzerineEkleToolStripMenuItem.Click += new System.EventHandler(this.uzerineEkleToolStripMenuItem_Click);
            // 
            // resimdeBolgeyiSilMenu
            // 
            this.resimdeBolgeyiSilMenu.Name = "resimdeBolgeyiSilMenu";
            this.resimdeBolgeyiSilMenu.Text = "Seçili Alanı Temizle";
            this.resimdeBolgeyiSilMenu.Click += new System.EventHandler(this.resimdeBolgeyiSil);
            // 
            // seciliAlanDisiniSil
            // 
            this.seciliAlanDisiniSil.Name = "seciliAlanDisiniSil";
            this.seciliAlanDisiniSil.Text = "Seçili Alana Kırp";
            this.seciliAlanDisiniSil.Click += new System.EventHandler(this.seciliAlanDisiniSil_Click);
            // 
            // PanMenu2
            // 
            this.PanMenu2.Name = "PanMenu2";
            this.PanMenu2.Text = "Kaydır";
            this.PanMenu2.Click += new System.EventHandler(this.MouseModeClick);
            // 
            // AlanSecMenu2
            // 
            this.AlanSecMenu2.Name = "AlanSecMenu2";
            this.AlanSecMenu2.Text = "Alan Seç";
            this.AlanSecMenu2.Click += new System.EventHandler(this.MouseModeClick);
            // 
            // kaliteToolStripMenuItem2
            // 
            this.kaliteToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DusukKaliteMenu2,
            this.BiLinearKaliteMenu2,
            this.BiCubicKaliteMenu2,
            this.BiLinearKaliteHQMenu2,
            this.BiCubicKaliteHQMenu2,
            this.toolStripSeparator17,
            this.OtomatikKaliteMenu2});
            this.kaliteToolStripMenuItem2.Name = "kaliteToolStripMenuItem2";
            this.kaliteToolStripMenuItem2.Text = "Görüntü Kalitesi";
            // 
            // DusukKaliteMenu2
            // 
            this.DusukKaliteMenu2.Name = "DusukKaliteMenu2";
            this.DusukKaliteMenu2.Text = "Düşük";
            this.DusukKaliteMenu2.Click += new System.EventHandler(this.KaliteClick);
            // 
            // BiLinearKaliteMenu2
            // 
            this.BiLinearKaliteMenu2.Name = "BiLinearKaliteMenu2";
            this.BiLinearKaliteMenu2.Text = "Bilinear";
            this.BiLinearKaliteMenu2.Click += new System.EventHandler(this.KaliteClick);
            // 
            // BiCubicKaliteMenu2
            // 
            this.BiCubicKaliteMenu2.Name = "BiCubicKaliteMenu2";
            this.BiCubicKaliteMenu2.Text = "Bicubic";
            this.BiCubicKaliteMenu2.Click += new System.EventHandler(this.KaliteClick);
            // 
            // BiLinearKaliteHQMenu2
            // 
            this.BiLinearKaliteHQMenu2.Name = "BiLinearKaliteHQMenu2";
            this.BiLinearKaliteHQMenu2.Text = "Bilinear (Yüksek)";
            this.BiLinearKaliteHQMenu2.Click += new System.EventHandler(this.KaliteClick);
            // 
            // BiCubicKaliteHQMenu2
            // 
            this.BiCubicKaliteHQMenu2.Name = "BiCubicKaliteHQMenu2";
            this.BiCubicKaliteHQMenu2.Text = "Bicubic (Yüksek)";
            this.BiCubicKaliteHQMenu2.Click += new System.EventHandler(this.KaliteClick);
            // 
            // OtomatikKaliteMenu2
            // 
            this.OtomatikKaliteMenu2.Name = "OtomatikKaliteMenu2";
            this.OtomatikKaliteMenu2.Text = "Otomatik Kalite";
            this.OtomatikKaliteMenu2.Click += new System.EventHandler(this.OtomatikKaliteClick);
            // 
            // contextMenuHafiza
            // 
            this.contextMenuHafiza.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SeciliSolaTasiMenu,
            this.SeciliSagaTasiMenu,
            this.SeciliSolaTasiTumHareketMenu,
            this.SeciliSagaTasiTumHareketMenu,
            this.toolStripSeparator18,
            this.seciliOlanResmiSilToolStripMenuItem});
            this.contextMenuHafiza.Name = "contextMenuHafiza";
            // 
            // SeciliSolaTasiMenu
            // 
            this.SeciliSolaTasiMenu.Name = "SeciliSolaTasiMenu";
            this.SeciliSolaTasiMenu.Text = "Sola Taşı";
            this.SeciliSolaTasiMenu.Click += new System.EventHandler(this.SeciliSolaTasiClick);
            // 
            // SeciliSagaTasiMenu
            // 
            this.SeciliSagaTasiMenu.Name = "SeciliSagaTasiMenu";
            this.SeciliSagaTasiMenu.Text = "Sağa Taşı";
            this.SeciliSagaTasiMenu.Click += new System.EventHandler(this.SeciliSagaTasiClick);
            // 
            // SeciliSolaTasiTumHareketMenu
            // 
            this.SeciliSolaTasiTumHareketMenu.Name = "SeciliSolaTasiTumHareketMenu";
            this.SeciliSolaTasiTumHareketMenu.Text = "En Başa Taşı";
            this.SeciliSolaTasiTumHareketMenu.Click += new System.EventHandler(this.SeciliSolaTasiTumHareketClick);
            // 
            // SeciliSagaTasiTumHareketMenu
            // 
            this.SeciliSagaTasiTumHareketMenu.Name = "SeciliSagaTasiTumHareketMenu";
            this.SeciliSagaTasiTumHareketMenu.Text = "En Sona Taşı";
            this.SeciliSagaTasiTumHareketMenu.Click += new System.EventHandler(this.SeciliSagaTasiTumHareketClick);
            // 
            // seciliOlanResmiSilToolStripMenuItem
            // 
            this.seciliOlanResmiSilToolStripMenuItem.Name = "seciliOlanResmiSilToolStripMenuItem";
            this.seciliOlanResmiSilToolStripMenuItem.Text = "Sayfayı Sil";
            this.seciliOlanResmiSilToolStripMenuItem.Click += new System.EventHandler(this.seciliOlanResmiSilToolStripMenuItem_Click);
            // 
            // contextMenuMetin
            // 
            this.contextMenuMetin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnTumunuSec,
            this.mnTumunuKopyala,
            this.mnSecimiKopyala,
            this.kaydetToolStripMenuItem1});
            this.contextMenuMetin.Name = "contextMenuMetin";
            // 
            // mnTumunuSec
            // 
            this.mnTumunuSec.Name = "mnTumunuSec";
            this.mnTumunuSec.Text = "Tümünü Seç";
            this.mnTumunuSec.Click += new System.EventHandler(this.mnTumunuSec_Click);
            // 
            // mnTumunuKopyala
            // 
            this.mnTumunuKopyala.Name = "mnTumunuKopyala";
            this.mnTumunuKopyala.Text = "Tümünü Kopyala";
            this.mnTumunuKopyala.Click += new System.EventHandler(this.mnTumunuKopyala_Click);
            // 
            // mnSecimiKopyala
            // 
            this.mnSecimiKopyala.Name = "mnSecimiKopyala";
            this.mnSecimiKopyala.Text = "Seçimi Kopyala";
            this.mnSecimiKopyala.Click += new System.EventHandler(this.mnSecimiKopyala_Click);
            // 
            // kaydetToolStripMenuItem1
            // 
            this.kaydetToolStripMenuItem1.Name = "kaydetToolStripMenuItem1";
            this.kaydetToolStripMenuItem1.Text = "Farklı Kaydet (.txt)...";
            this.kaydetToolStripMenuItem1.Click += new System.EventHandler(this.kaydetToolStripMenuItem1_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 49);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.zalrodexPreviewer1);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1000, 627);
            this.splitContainer1.SplitterDistance = 130;
            // 
            // zalrodexPreviewer1
            // 
            this.zalrodexPreviewer1.AllowDrop = true;
            this.zalrodexPreviewer1.BackColor = System.Drawing.Color.White;
            this.zalrodexPreviewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zalrodexPreviewer1.itemBackColor = System.Drawing.Color.Silver;
            this.zalrodexPreviewer1.ItemHeight = 75;
            this.zalrodexPreviewer1.ItemLeft = 5;
            this.zalrodexPreviewer1.ItemTop = 30;
            this.zalrodexPreviewer1.ItemWidht = 55;
            this.zalrodexPreviewer1.Name = "zalrodexPreviewer1";
            this.zalrodexPreviewer1.selectContextMenu = this.contextMenuHafiza;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.myPictureBox1);
            this.splitContainer2.Panel1.Controls.Add(this.toolStrip3);
            this.splitContainer2.Panel2.Controls.Add(this.textBoxDosyaAciklama);
            this.splitContainer2.Panel2.Controls.Add(this.panel1);
            this.splitContainer2.Size = new System.Drawing.Size(866, 627);
            this.splitContainer2.SplitterDistance = 480;
            // 
            // myPictureBox1
            // 
            this.myPictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPictureBox1.Name = "myPictureBox1";
            // 
            // textBoxDosyaAciklama
            // 
            this.textBoxDosyaAciklama.AllowDrop = true;
            this.textBoxDosyaAciklama.ContextMenu = null;
            this.textBoxDosyaAciklama.ContextMenuStrip = this.contextMenuMetin;
            this.textBoxDosyaAciklama.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDosyaAciklama.Multiline = true;
            this.textBoxDosyaAciklama.Name = "textBoxDosyaAciklama";
            this.textBoxDosyaAciklama.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(866, 24);
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Right;
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 24);
            this.button1.Text = "X";
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // AnaMenu
            // 
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "AnaMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EdysScanner";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuSecim.ResumeLayout(false);
            this.contextMenuHafiza.ResumeLayout(false);
            this.contextMenuMetin.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuSecim;
        private System.Windows.Forms.ContextMenuStrip contextMenuHafiza;
        private System.Windows.Forms.ContextMenuStrip contextMenuMetin;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem dosyaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dosyaSecToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bellektenResimAlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TarayiciMenu;
        private System.Windows.Forms.ToolStripMenuItem DosyaKaydetMenu;
        private System.Windows.Forms.ToolStripMenuItem DosyaYazdirMenu;
        private System.Windows.Forms.ToolStripMenuItem xMLAyarDosyalarınıYendenYükleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem çıkışToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gorunumToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fareModuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PanMenu;
        private System.Windows.Forms.ToolStripMenuItem AlanSecMenu;
        private System.Windows.Forms.ToolStripMenuItem AutoZoomMenu;
        private System.Windows.Forms.ToolStripMenuItem kaliteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DusukKaliteMenu;
        private System.Windows.Forms.ToolStripMenuItem BiLinearKaliteMenu;
        private System.Windows.Forms.ToolStripMenuItem BiCubicKaliteMenu;
        private System.Windows.Forms.ToolStripMenuItem BiLinearKaliteHQMenu;
        private System.Windows.Forms.ToolStripMenuItem BiCubicKaliteHQMenu;
        private System.Windows.Forms.ToolStripMenuItem OtomatikKaliteMenu;
        private System.Windows.Forms.ToolStripMenuItem zoomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ZoomInMenu;
        private System.Windows.Forms.ToolStripMenuItem ZoomOutMenu;
        private System.Windows.Forms.ToolStripMenuItem FitZoomMenu;
        private System.Windows.Forms.ToolStripMenuItem Zoom100Menu;
        private System.Windows.Forms.ToolStripMenuItem zoomAlanKaplaMenu;
        private System.Windows.Forms.ToolStripMenuItem zoomGenisligeGoreFitMenu;
        private System.Windows.Forms.ToolStripMenuItem zoomBoyunaGoreFitMenu;
        private System.Windows.Forms.ToolStripMenuItem sayfaBasiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sayfaSonuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HafizaMenu;
        private System.Windows.Forms.ToolStripMenuItem EvrakMenuGorunumu;
        private System.Windows.Forms.ToolStripMenuItem KucultMenu;
        private System.Windows.Forms.ToolStripMenuItem BuyultMenu;
        private System.Windows.Forms.ToolStripMenuItem yenileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listeyiYenileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sayfaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RotateImageRightMenu;
        private System.Windows.Forms.ToolStripMenuItem RotateImageLeftMenu;
        private System.Windows.Forms.ToolStripMenuItem RotateImage180DereceMenu;
        private System.Windows.Forms.ToolStripMenuItem FlipsMenu;
        private System.Windows.Forms.ToolStripMenuItem AutoDeskUygulaMenu;
        private System.Windows.Forms.ToolStripMenuItem EditImageMenu;
        private System.Windows.Forms.ToolStripMenuItem bilgiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HepsiniSecMenu;
        private System.Windows.Forms.ToolStripMenuItem HicbiriniSecmeMenu;
        private System.Windows.Forms.ToolStripMenuItem TersiniSecMenu;
        private System.Windows.Forms.ToolStripMenuItem işaretliSayfalarıSolaTaşıToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem işaretliSayfalarıSağaTaşıToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem IsaretliSayfalariSilMenu1;
        private System.Windows.Forms.ToolStripMenuItem SilMenu;
        private System.Windows.Forms.ToolStripMenuItem taramaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TwainMenu;
        private System.Windows.Forms.ToolStripMenuItem TwainMenuWithGUI;
        private System.Windows.Forms.ToolStripMenuItem WiaMenu;
        private System.Windows.Forms.ToolStripMenuItem CiftTarafliMenu;
        private System.Windows.Forms.ToolStripMenuItem BosSayfayiSilMenu;
        private System.Windows.Forms.ToolStripMenuItem AutoDeskew;
        private System.Windows.Forms.ToolStripMenuItem OtomatikKaydetMenu;
        private System.Windows.Forms.ToolStripMenuItem ayarlarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GenelAyarlarMenu;
        private System.Windows.Forms.ToolStripMenuItem yardimToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zalrodexcomToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem renleBexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem istekÖneriBildirToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hakkındaToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton btnDosyaSec;
        private System.Windows.Forms.ToolStripSplitButton TarayiciSplitButton;
        private System.Windows.Forms.ToolStripMenuItem TwainMenu1;
        private System.Windows.Forms.ToolStripMenuItem TwainMenuWithGUI2;
        private System.Windows.Forms.ToolStripMenuItem WiaMenu1;
        private System.Windows.Forms.ToolStripMenuItem OtomatikKaydetMenu1;
        private System.Windows.Forms.ToolStripButton DosyaKaydetButton;
        private System.Windows.Forms.ToolStripButton DosyaYazdirButton;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton btnEditImage;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripButton btnSeciliSolaTasi;
        private System.Windows.Forms.ToolStripButton btnSeciliSagaTasi;
        private System.Windows.Forms.ToolStripDropDownButton fareModuDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem PanMenu1;
        private System.Windows.Forms.ToolStripMenuItem AlanSecMenu1;
        private System.Windows.Forms.ToolStripMenuItem AutoZoomMenu1;
        private System.Windows.Forms.ToolStripMenuItem NothingMenu1;
        private System.Windows.Forms.ToolStripDropDownButton kaliteDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem DusukKaliteMenu1;
        private System.Windows.Forms.ToolStripMenuItem BiLinearKaliteMenu1;
        private System.Windows.Forms.ToolStripMenuItem BiCubicKaliteMenu1;
        private System.Windows.Forms.ToolStripMenuItem BiLinearKaliteHQMenu1;
        private System.Windows.Forms.ToolStripMenuItem BiCubicKaliteHQMenu1;
        private System.Windows.Forms.ToolStripMenuItem OtomatikKaliteMenu1;
        private System.Windows.Forms.ToolStripButton sayfayiTexteCevir;
        private System.Windows.Forms.ToolStripButton btnOcrLang;
        private System.Windows.Forms.ToolStripButton ilkSayfaMenu;
        private System.Windows.Forms.ToolStripButton GeriSayfaMenu;
        private System.Windows.Forms.ToolStripLabel SayfaGosterMenu;
        private System.Windows.Forms.ToolStripButton NextSayfaMenu;
        private System.Windows.Forms.ToolStripButton sonSayfaMenu;
        private System.Windows.Forms.ToolStripButton ZoomOutButton;
        private System.Windows.Forms.ToolStripComboBox ZoomComboBox;
        private System.Windows.Forms.ToolStripButton ZoomInButton;
        private System.Windows.Forms.ToolStripButton FitZoomButton;
        private System.Windows.Forms.ToolStripButton Zoom100Button;
        private System.Windows.Forms.ToolStripButton zoomGenisligeGoreFitButton;
        private System.Windows.Forms.ToolStripButton zoomBoyunaGoreFitButton;
        private System.Windows.Forms.ToolStripStatusLabel bilgiCubugu;
        private System.Windows.Forms.ToolStripStatusLabel TaramaSablonTextMenu;
        private System.Windows.Forms.ToolStripDropDownButton TaramaSablonMenu;
        private System.Windows.Forms.ToolStripStatusLabel TaramaSablonuBilgiMenu;
        private System.Windows.Forms.ToolStripStatusLabel ResimBilgisiMenu;
        private System.Windows.Forms.ToolStripStatusLabel label1;
        private System.Windows.Forms.ToolStripMenuItem GetirMenu;
        private System.Windows.Forms.ToolStripMenuItem mnsecimiTextCevirNum;
        private System.Windows.Forms.ToolStripMenuItem uzerineEkleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resimdeBolgeyiSilMenu;
        private System.Windows.Forms.ToolStripMenuItem seciliAlanDisiniSil;
        private System.Windows.Forms.ToolStripMenuItem PanMenu2;
        private System.Windows.Forms.ToolStripMenuItem AlanSecMenu2;
        private System.Windows.Forms.ToolStripMenuItem kaliteToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem DusukKaliteMenu2;
        private System.Windows.Forms.ToolStripMenuItem BiLinearKaliteMenu2;
        private System.Windows.Forms.ToolStripMenuItem BiCubicKaliteMenu2;
        private System.Windows.Forms.ToolStripMenuItem BiLinearKaliteHQMenu2;
        private System.Windows.Forms.ToolStripMenuItem BiCubicKaliteHQMenu2;
        private System.Windows.Forms.ToolStripMenuItem OtomatikKaliteMenu2;
        private System.Windows.Forms.ToolStripMenuItem SeciliSolaTasiMenu;
        private System.Windows.Forms.ToolStripMenuItem SeciliSagaTasiMenu;
        private System.Windows.Forms.ToolStripMenuItem SeciliSolaTasiTumHareketMenu;
        private System.Windows.Forms.ToolStripMenuItem SeciliSagaTasiTumHareketMenu;
        private System.Windows.Forms.ToolStripMenuItem seciliOlanResmiSilToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnTumunuSec;
        private System.Windows.Forms.ToolStripMenuItem mnTumunuKopyala;
        private System.Windows.Forms.ToolStripMenuItem mnSecimiKopyala;
        private System.Windows.Forms.ToolStripMenuItem kaydetToolStripMenuItem1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private RenleBex.ImagePreviewer zalrodexPreviewer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private RenleBex.ImageViewer myPictureBox1;
        private RenleBex.XTextBox textBoxDosyaAciklama;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button1;
    }
}
