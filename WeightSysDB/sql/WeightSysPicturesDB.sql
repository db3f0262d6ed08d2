-- WeightSysPicturesDB: the photo catalog (GlobalDefination.PicCon_str).
-- One row per weighing (Barcode, Region), created by Frm_ComPur before its photos are stored.
-- ImageA/ImageB: gross weighing, camera 1/2, ImageC/ImageD: tare weighing, camera 1/2
-- (DBOperate.SaveImageA..SaveImageD).
CREATE TABLE T_SamplingPictures (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Barcode nvarchar(50),
    Region nvarchar(50),
    ImageA image,
    ImageB image,
    ImageC image,
    ImageD image
);
