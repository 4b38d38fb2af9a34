/// <summary>Paket stok hareketlerinin türü (STOCKTRANS.TRANSTYPE): paket kökü 8081, sevkiyat kökü 338.</summary>
public enum StokHareketTurEnum
{
    Paketleme = 8081,
    Sevkiyat = 338
}

/// <summary>PPACKAGE.STATUS: 2 açık paket (okutulabilir), 3 başka pakete konmuş, 4 sevkiyata alınmış.</summary>
public enum KargoPaketSatatusEnum
{
    YaratıldıYarlanmadı = 2,
    SevkiyatAlindı = 4
}

/// <summary>Sevkiyat (PDELIVERY) evrak kökü: DOCUMENTTYPE ROOT=338.</summary>
public enum KargoPaketRoot
{
    SevkiyatKargo = 338
}

public enum BelgeTipi
{
    EFatura = 0,
    EArsiv = 1
}
