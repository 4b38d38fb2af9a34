/// <summary>
/// lorvilioLib.msg: kullanıcıya gösterilen ortak mesaj metinleri.
/// </summary>
public class ClsMessageString
{
    public string msg_Islembasarili = "İşlem Başarılı";
    public string msg_islemyapiliyor = "İşleminiz Yapılıyor";
    public string msg_tumuaktariliyor = " Tümü Aktarılıyor..";
    public string msg_aktariliyor = "Aktarılıyor..";
    public string msg_hataolustu = "Hata Oluştu : ";
    public string msg_efatura = "E-Fatura";
    public string msg_earsiv = "E-Arşiv";
    public string msg_efaturabelgenouygundegil = "{0} son belge numarası uygun değil (13 hane olmalı).";
    public string msg_subegrupkoduyok = "{0} için 3 haneli şube grup kodu tanımlı değil.";
    public string msg_efaturatanimlariyok = "E-Fatura tanımları bulunamadı. Terminal No : ";
}
