namespace XA_PB4.Properties {
    internal partial class Resources {

        internal static string RES0000690 {
            get {
                return ResourceManager.GetString("RES0000690", resourceCulture);
            }
        }

        internal static string RES0000691 {
            get {
                return ResourceManager.GetString("RES0000691", resourceCulture);
            }
        }

        internal static string RES0000692 {
            get {
                return ResourceManager.GetString("RES0000692", resourceCulture);
            }
        }

        internal static string RES0000693 {
            get {
                return ResourceManager.GetString("RES0000693", resourceCulture);
            }
        }

        internal static string RES0000694 {
            get {
                return ResourceManager.GetString("RES0000694", resourceCulture);
            }
        }

        internal static string RES0000695 {
            get {
                return ResourceManager.GetString("RES0000695", resourceCulture);
            }
        }

        internal static string RES0000696 {
            get {
                return ResourceManager.GetString("RES0000696", resourceCulture);
            }
        }

        internal static string RES0000697 {
            get {
                return ResourceManager.GetString("RES0000697", resourceCulture);
            }
        }

        internal static string RES0000698 {
            get {
                return ResourceManager.GetString("RES0000698", resourceCulture);
            }
        }

        internal static string RES0000699 {
            get {
                return ResourceManager.GetString("RES0000699", resourceCulture);
            }
        }

        internal static string RES0000700 {
            get {
                return ResourceManager.GetString("RES0000700", resourceCulture);
            }
        }

        internal static string RES0000701 {
            get {
                return ResourceManager.GetString("RES0000701", resourceCulture);
            }
        }

        internal static string RES0000702 {
            get {
                return ResourceManager.GetString("RES0000702", resourceCulture);
            }
        }

        internal static string RES0000703 {
            get {
                return ResourceManager.GetString("RES0000703", resourceCulture);
            }
        }

        internal static string RES0000704 {
            get {
                return ResourceManager.GetString("RES0000704", resourceCulture);
            }
        }

        internal static string RES0000706 {
            get {
                return ResourceManager.GetString("RES0000706", resourceCulture);
            }
        }

        internal static string RES0000707 {
            get {
                return ResourceManager.GetString("RES0000707", resourceCulture);
            }
        }

        internal static string RES0000708 {
            get {
                return ResourceManager.GetString("RES0000708", resourceCulture);
            }
        }

        internal static string RES0000709 {
            get {
                return ResourceManager.GetString("RES0000709", resourceCulture);
            }
        }

        internal static string RES0000710 {
            get {
                return ResourceManager.GetString("RES0000710", resourceCulture);
            }
        }

        internal static string RES0000711 {
            get {
                return ResourceManager.GetString("RES0000711", resourceCulture);
            }
        }

        internal static string RES0000712 {
            get {
                return ResourceManager.GetString("RES0000712", resourceCulture);
            }
        }

        internal static string RES0000713 {
            get {
                return ResourceManager.GetString("RES0000713", resourceCulture);
            }
        }

        internal static string RES0000714 {
            get {
                return ResourceManager.GetString("RES0000714", resourceCulture);
            }
        }

        internal static string RES0000715 {
            get {
                return ResourceManager.GetString("RES0000715", resourceCulture);
            }
        }

        internal static string RES0000716 {
            get {
                return ResourceManager.GetString("RES0000716", resourceCulture);
            }
        }

        internal static string RES0000720 {
            get {
                return ResourceManager.GetString("RES0000720", resourceCulture);
            }
        }

        internal static string RES0000721 {
            get {
                return ResourceManager.GetString("RES0000721", resourceCulture);
            }
        }

        internal static string RES0000722 {
            get {
                return ResourceManager.GetString("RES0000722", resourceCulture);
            }
        }

        internal static string RES0000723 {
            get {
                return ResourceManager.GetString("RES0000723", resourceCulture);
            }
        }

        internal static string RES0000724 {
            get {
                return ResourceManager.GetString("RES0000724", resourceCulture);
            }
        }

        internal static string RES0000725 {
            get {
                return ResourceManager.GetString("RES0000725", resourceCulture);
            }
        }

        internal static string RES0000726 {
            get {
                return ResourceManager.GetString("RES0000726", resourceCulture);
            }
        }

        internal static string RES0000727 {
            get {
                return ResourceManager.GetString("RES0000727", resourceCulture);
            }
        }

        internal static string RES0000728 {
            get {
                return ResourceManager.GetString("RES0000728", resourceCulture);
            }
        }

        internal static string RES0000729 {
            get {
                return ResourceManager.GetString("RES0000729", resourceCulture);
            }
        }

        internal static string RES0000730 {
            get {
                return ResourceManager.GetString("RES0000730", resourceCulture);
            }
        }

        internal static string RES0000731 {
            get {
                return ResourceManager.GetString("RES0000731", resourceCulture);
            }
        }

        internal static string RES0000732 {
            get {
                return ResourceManager.GetString("RES0000732", resourceCulture);
            }
        }

        internal static string RES0000733 {
            get {
                return ResourceManager.GetString("RES0000733", resourceCulture);
            }
        }

        internal static string RES0000736 {
            get {
                return ResourceManager.GetString("RES0000736", resourceCulture);
            }
        }

        internal static string RES0000737 {
            get {
                return ResourceManager.GetString("RES0000737", resourceCulture);
            }
        }

        internal static string RES0000738 {
            get {
                return ResourceManager.GetString("RES0000738", resourceCulture);
            }
        }

        internal static string RES0000739 {
            get {
                return ResourceManager.GetString("RES0000739", resourceCulture);
            }
        }

        internal static string RES0000740 {
            get {
                return ResourceManager.GetString("RES0000740", resourceCulture);
            }
        }

        internal static string RES0000741 {
            get {
                return ResourceManager.GetString("RES0000741", resourceCulture);
            }
        }

        internal static string RES0000742 {
            get {
                return ResourceManager.GetString("RES0000742", resourceCulture);
            }
        }

        internal static string RES0000743 {
            get {
                return ResourceManager.GetString("RES0000743", resourceCulture);
            }
        }

        internal static string RES0000744 {
            get {
                return ResourceManager.GetString("RES0000744", resourceCulture);
            }
        }

        internal static string RES0000745 {
            get {
                return ResourceManager.GetString("RES0000745", resourceCulture);
            }
        }

        internal static string RES0000746 {
            get {
                return ResourceManager.GetString("RES0000746", resourceCulture);
            }
        }

        internal static string RES0000747 {
            get {
                return ResourceManager.GetString("RES0000747", resourceCulture);
            }
        }

        internal static string RES0000748 {
            get {
                return ResourceManager.GetString("RES0000748", resourceCulture);
            }
        }

        internal static string RES0000749 {
            get {
                return ResourceManager.GetString("RES0000749", resourceCulture);
            }
        }

        internal static string RES0000750 {
            get {
                return ResourceManager.GetString("RES0000750", resourceCulture);
            }
        }

        internal static string RES0000751 {
            get {
                return ResourceManager.GetString("RES0000751", resourceCulture);
            }
        }

        internal static string RES0000752 {
            get {
                return ResourceManager.GetString("RES0000752", resourceCulture);
            }
        }

        internal static string RES0000753 {
            get {
                return ResourceManager.GetString("RES0000753", resourceCulture);
            }
        }

        internal static string RES0000754 {
            get {
                return ResourceManager.GetString("RES0000754", resourceCulture);
            }
        }

        internal static string RES0000755 {
            get {
                return ResourceManager.GetString("RES0000755", resourceCulture);
            }
        }

        internal static string RES0000760 {
            get {
                return ResourceManager.GetString("RES0000760", resourceCulture);
            }
        }

        internal static string RES0000761 {
            get {
                return ResourceManager.GetString("RES0000761", resourceCulture);
            }
        }

        internal static string RES0000762 {
            get {
                return ResourceManager.GetString("RES0000762", resourceCulture);
            }
        }

        internal static string RES0000763 {
            get {
                return ResourceManager.GetString("RES0000763", resourceCulture);
            }
        }

        internal static string RES0000764 {
            get {
                return ResourceManager.GetString("RES0000764", resourceCulture);
            }
        }

        internal static string RES0000765 {
            get {
                return ResourceManager.GetString("RES0000765", resourceCulture);
            }
        }

        internal static string RES0000766 {
            get {
                return ResourceManager.GetString("RES0000766", resourceCulture);
            }
        }

        internal static string RES0000767 {
            get {
                return ResourceManager.GetString("RES0000767", resourceCulture);
            }
        }

        internal static string RES0000770 {
            get {
                return ResourceManager.GetString("RES0000770", resourceCulture);
            }
        }

        internal static string RES0000800 {
            get {
                return ResourceManager.GetString("RES0000800", resourceCulture);
            }
        }

        internal static string RES0000802 {
            get {
                return ResourceManager.GetString("RES0000802", resourceCulture);
            }
        }

        internal static string RES0000803 {
            get {
                return ResourceManager.GetString("RES0000803", resourceCulture);
            }
        }

        internal static string RES0000804 {
            get {
                return ResourceManager.GetString("RES0000804", resourceCulture);
            }
        }

        internal static string RES0000805 {
            get {
                return ResourceManager.GetString("RES0000805", resourceCulture);
            }
        }

        internal static string RES0000806 {
            get {
                return ResourceManager.GetString("RES0000806", resourceCulture);
            }
        }

        internal static string RES0000807 {
            get {
                return ResourceManager.GetString("RES0000807", resourceCulture);
            }
        }

        internal static string RES0000808 {
            get {
                return ResourceManager.GetString("RES0000808", resourceCulture);
            }
        }

        internal static string RES0000809 {
            get {
                return ResourceManager.GetString("RES0000809", resourceCulture);
            }
        }

        internal static string RES0000810 {
            get {
                return ResourceManager.GetString("RES0000810", resourceCulture);
            }
        }

        internal static string RES0000811 {
            get {
                return ResourceManager.GetString("RES0000811", resourceCulture);
            }
        }

        internal static string RES0000812 {
            get {
                return ResourceManager.GetString("RES0000812", resourceCulture);
            }
        }

        internal static string RES0000813 {
            get {
                return ResourceManager.GetString("RES0000813", resourceCulture);
            }
        }

        internal static string RES0000820 {
            get {
                return ResourceManager.GetString("RES0000820", resourceCulture);
            }
        }

        internal static string RES0000821 {
            get {
                return ResourceManager.GetString("RES0000821", resourceCulture);
            }
        }

        internal static string RES0000823 {
            get {
                return ResourceManager.GetString("RES0000823", resourceCulture);
            }
        }

        internal static string RES0000824 {
            get {
                return ResourceManager.GetString("RES0000824", resourceCulture);
            }
        }

        internal static string RES0000825 {
            get {
                return ResourceManager.GetString("RES0000825", resourceCulture);
            }
        }

        internal static string RES0000826 {
            get {
                return ResourceManager.GetString("RES0000826", resourceCulture);
            }
        }

        internal static string RES0000827 {
            get {
                return ResourceManager.GetString("RES0000827", resourceCulture);
            }
        }

        internal static string RES0000828 {
            get {
                return ResourceManager.GetString("RES0000828", resourceCulture);
            }
        }

        internal static string RES0000829 {
            get {
                return ResourceManager.GetString("RES0000829", resourceCulture);
            }
        }

        internal static string RES0000830 {
            get {
                return ResourceManager.GetString("RES0000830", resourceCulture);
            }
        }

        internal static string RES0000831 {
            get {
                return ResourceManager.GetString("RES0000831", resourceCulture);
            }
        }

        internal static string RES0000832 {
            get {
                return ResourceManager.GetString("RES0000832", resourceCulture);
            }
        }

        internal static string RES0000833 {
            get {
                return ResourceManager.GetString("RES0000833", resourceCulture);
            }
        }

        internal static string RES0000834 {
            get {
                return ResourceManager.GetString("RES0000834", resourceCulture);
            }
        }

        internal static string RES0000835 {
            get {
                return ResourceManager.GetString("RES0000835", resourceCulture);
            }
        }

        internal static string RES0000836 {
            get {
                return ResourceManager.GetString("RES0000836", resourceCulture);
            }
        }

        internal static string RES0000837 {
            get {
                return ResourceManager.GetString("RES0000837", resourceCulture);
            }
        }

        internal static string RES0000838 {
            get {
                return ResourceManager.GetString("RES0000838", resourceCulture);
            }
        }

        internal static string RES0000839 {
            get {
                return ResourceManager.GetString("RES0000839", resourceCulture);
            }
        }

        internal static string RES0000901 {
            get {
                return ResourceManager.GetString("RES0000901", resourceCulture);
            }
        }

        internal static string RES0000902 {
            get {
                return ResourceManager.GetString("RES0000902", resourceCulture);
            }
        }

        internal static string RES0000904 {
            get {
                return ResourceManager.GetString("RES0000904", resourceCulture);
            }
        }

        internal static string RES0000905 {
            get {
                return ResourceManager.GetString("RES0000905", resourceCulture);
            }
        }

        internal static string RES0000906 {
            get {
                return ResourceManager.GetString("RES0000906", resourceCulture);
            }
        }

        internal static string RES0000907 {
            get {
                return ResourceManager.GetString("RES0000907", resourceCulture);
            }
        }

        internal static string RES0000908 {
            get {
                return ResourceManager.GetString("RES0000908", resourceCulture);
            }
        }

        internal static string RES0000909 {
            get {
                return ResourceManager.GetString("RES0000909", resourceCulture);
            }
        }

        internal static string RES0000910 {
            get {
                return ResourceManager.GetString("RES0000910", resourceCulture);
            }
        }

        internal static string RES0000911 {
            get {
                return ResourceManager.GetString("RES0000911", resourceCulture);
            }
        }

        internal static string RES0000912 {
            get {
                return ResourceManager.GetString("RES0000912", resourceCulture);
            }
        }

        internal static string RES0000913 {
            get {
                return ResourceManager.GetString("RES0000913", resourceCulture);
            }
        }

        internal static string RES0000914 {
            get {
                return ResourceManager.GetString("RES0000914", resourceCulture);
            }
        }

        internal static string RES0000920 {
            get {
                return ResourceManager.GetString("RES0000920", resourceCulture);
            }
        }

        internal static string RES0000921 {
            get {
                return ResourceManager.GetString("RES0000921", resourceCulture);
            }
        }

        internal static string RES0000922 {
            get {
                return ResourceManager.GetString("RES0000922", resourceCulture);
            }
        }

        internal static string RES0000923 {
            get {
                return ResourceManager.GetString("RES0000923", resourceCulture);
            }
        }

        internal static string RES0000924 {
            get {
                return ResourceManager.GetString("RES0000924", resourceCulture);
            }
        }

        internal static string RES0000925 {
            get {
                return ResourceManager.GetString("RES0000925", resourceCulture);
            }
        }

        internal static string RES0000926 {
            get {
                return ResourceManager.GetString("RES0000926", resourceCulture);
            }
        }

        internal static string RES0000927 {
            get {
                return ResourceManager.GetString("RES0000927", resourceCulture);
            }
        }

        internal static string RES0000928 {
            get {
                return ResourceManager.GetString("RES0000928", resourceCulture);
            }
        }

        internal static string RES0000929 {
            get {
                return ResourceManager.GetString("RES0000929", resourceCulture);
            }
        }

        internal static string RES0000930 {
            get {
                return ResourceManager.GetString("RES0000930", resourceCulture);
            }
        }

        internal static string RES0000931 {
            get {
                return ResourceManager.GetString("RES0000931", resourceCulture);
            }
        }

        internal static string RES0000932 {
            get {
                return ResourceManager.GetString("RES0000932", resourceCulture);
            }
        }

        internal static string RES0000933 {
            get {
                return ResourceManager.GetString("RES0000933", resourceCulture);
            }
        }

        internal static string RES0000934 {
            get {
                return ResourceManager.GetString("RES0000934", resourceCulture);
            }
        }

        internal static string RES0000935 {
            get {
                return ResourceManager.GetString("RES0000935", resourceCulture);
            }
        }

        internal static string RES0000936 {
            get {
                return ResourceManager.GetString("RES0000936", resourceCulture);
            }
        }

        internal static string RES0000937 {
            get {
                return ResourceManager.GetString("RES0000937", resourceCulture);
            }
        }

        internal static string RES0000938 {
            get {
                return ResourceManager.GetString("RES0000938", resourceCulture);
            }
        }

        internal static string RES0000950 {
            get {
                return ResourceManager.GetString("RES0000950", resourceCulture);
            }
        }

        internal static string RES0000960 {
            get {
                return ResourceManager.GetString("RES0000960", resourceCulture);
            }
        }

        internal static string RES0000961 {
            get {
                return ResourceManager.GetString("RES0000961", resourceCulture);
            }
        }

        internal static string RES0000962 {
            get {
                return ResourceManager.GetString("RES0000962", resourceCulture);
            }
        }

        internal static string RES0000963 {
            get {
                return ResourceManager.GetString("RES0000963", resourceCulture);
            }
        }

        internal static string RES0000964 {
            get {
                return ResourceManager.GetString("RES0000964", resourceCulture);
            }
        }

        internal static string RES0000965 {
            get {
                return ResourceManager.GetString("RES0000965", resourceCulture);
            }
        }

        internal static string RES0000966 {
            get {
                return ResourceManager.GetString("RES0000966", resourceCulture);
            }
        }

        internal static string RES0000967 {
            get {
                return ResourceManager.GetString("RES0000967", resourceCulture);
            }
        }

        internal static string RES0000968 {
            get {
                return ResourceManager.GetString("RES0000968", resourceCulture);
            }
        }

        internal static string RES0000970 {
            get {
                return ResourceManager.GetString("RES0000970", resourceCulture);
            }
        }

        internal static string RES0000971 {
            get {
                return ResourceManager.GetString("RES0000971", resourceCulture);
            }
        }

        internal static string RES0000980 {
            get {
                return ResourceManager.GetString("RES0000980", resourceCulture);
            }
        }

        internal static string RES0000981 {
            get {
                return ResourceManager.GetString("RES0000981", resourceCulture);
            }
        }

        internal static string RES0000982 {
            get {
                return ResourceManager.GetString("RES0000982", resourceCulture);
            }
        }

        internal static string RES0000983 {
            get {
                return ResourceManager.GetString("RES0000983", resourceCulture);
            }
        }

        internal static string RES0000984 {
            get {
                return ResourceManager.GetString("RES0000984", resourceCulture);
            }
        }

        internal static string RES0000985 {
            get {
                return ResourceManager.GetString("RES0000985", resourceCulture);
            }
        }

        internal static string RES0000986 {
            get {
                return ResourceManager.GetString("RES0000986", resourceCulture);
            }
        }

        internal static string RES0000987 {
            get {
                return ResourceManager.GetString("RES0000987", resourceCulture);
            }
        }

        internal static string RES0000989 {
            get {
                return ResourceManager.GetString("RES0000989", resourceCulture);
            }
        }

        internal static string RES0000990 {
            get {
                return ResourceManager.GetString("RES0000990", resourceCulture);
            }
        }

        internal static string RES0001000 {
            get {
                return ResourceManager.GetString("RES0001000", resourceCulture);
            }
        }

        internal static string RES0001001 {
            get {
                return ResourceManager.GetString("RES0001001", resourceCulture);
            }
        }

        internal static string RES0001002 {
            get {
                return ResourceManager.GetString("RES0001002", resourceCulture);
            }
        }

        internal static string RES0001003 {
            get {
                return ResourceManager.GetString("RES0001003", resourceCulture);
            }
        }

        internal static string RES0001004 {
            get {
                return ResourceManager.GetString("RES0001004", resourceCulture);
            }
        }

        internal static string RES0001005 {
            get {
                return ResourceManager.GetString("RES0001005", resourceCulture);
            }
        }

        internal static string RES0001006 {
            get {
                return ResourceManager.GetString("RES0001006", resourceCulture);
            }
        }

        internal static string RES0001007 {
            get {
                return ResourceManager.GetString("RES0001007", resourceCulture);
            }
        }

        internal static string RES0001008 {
            get {
                return ResourceManager.GetString("RES0001008", resourceCulture);
            }
        }

        internal static string RES0001009 {
            get {
                return ResourceManager.GetString("RES0001009", resourceCulture);
            }
        }

        internal static string RES0001010 {
            get {
                return ResourceManager.GetString("RES0001010", resourceCulture);
            }
        }

        internal static string RES0001011 {
            get {
                return ResourceManager.GetString("RES0001011", resourceCulture);
            }
        }

        internal static string RES0001012 {
            get {
                return ResourceManager.GetString("RES0001012", resourceCulture);
            }
        }

        internal static string RES0001013 {
            get {
                return ResourceManager.GetString("RES0001013", resourceCulture);
            }
        }

        internal static string RES0001014 {
            get {
                return ResourceManager.GetString("RES0001014", resourceCulture);
            }
        }

        internal static string RES0001015 {
            get {
                return ResourceManager.GetString("RES0001015", resourceCulture);
            }
        }

        internal static string RES0001016 {
            get {
                return ResourceManager.GetString("RES0001016", resourceCulture);
            }
        }

        internal static string RES0001017 {
            get {
                return ResourceManager.GetString("RES0001017", resourceCulture);
            }
        }

        internal static string RES0001018 {
            get {
                return ResourceManager.GetString("RES0001018", resourceCulture);
            }
        }

        internal static string RES0001019 {
            get {
                return ResourceManager.GetString("RES0001019", resourceCulture);
            }
        }

        internal static string RES0001020 {
            get {
                return ResourceManager.GetString("RES0001020", resourceCulture);
            }
        }

        internal static string RES0001021 {
            get {
                return ResourceManager.GetString("RES0001021", resourceCulture);
            }
        }

        internal static string RES0001022 {
            get {
                return ResourceManager.GetString("RES0001022", resourceCulture);
            }
        }

        internal static string RES0001030 {
            get {
                return ResourceManager.GetString("RES0001030", resourceCulture);
            }
        }

        internal static string RES0001031 {
            get {
                return ResourceManager.GetString("RES0001031", resourceCulture);
            }
        }

        internal static string RES0001032 {
            get {
                return ResourceManager.GetString("RES0001032", resourceCulture);
            }
        }

        internal static string RES0001033 {
            get {
                return ResourceManager.GetString("RES0001033", resourceCulture);
            }
        }

        internal static string RES0001034 {
            get {
                return ResourceManager.GetString("RES0001034", resourceCulture);
            }
        }

        internal static string RES0001035 {
            get {
                return ResourceManager.GetString("RES0001035", resourceCulture);
            }
        }

        internal static string RES0001036 {
            get {
                return ResourceManager.GetString("RES0001036", resourceCulture);
            }
        }

        internal static string RES0001037 {
            get {
                return ResourceManager.GetString("RES0001037", resourceCulture);
            }
        }

        internal static string RES0001038 {
            get {
                return ResourceManager.GetString("RES0001038", resourceCulture);
            }
        }

        internal static string RES0001039 {
            get {
                return ResourceManager.GetString("RES0001039", resourceCulture);
            }
        }

        internal static string RES0001040 {
            get {
                return ResourceManager.GetString("RES0001040", resourceCulture);
            }
        }

        internal static string RES0001041 {
            get {
                return ResourceManager.GetString("RES0001041", resourceCulture);
            }
        }

        internal static string RES0001150 {
            get {
                return ResourceManager.GetString("RES0001150", resourceCulture);
            }
        }

        internal static string RES0001151 {
            get {
                return ResourceManager.GetString("RES0001151", resourceCulture);
            }
        }

        internal static string RES0001152 {
            get {
                return ResourceManager.GetString("RES0001152", resourceCulture);
            }
        }

        internal static string RES0001178 {
            get {
                return ResourceManager.GetString("RES0001178", resourceCulture);
            }
        }

        internal static string RES0001182 {
            get {
                return ResourceManager.GetString("RES0001182", resourceCulture);
            }
        }

        internal static string RES0001201 {
            get {
                return ResourceManager.GetString("RES0001201", resourceCulture);
            }
        }

        internal static string RES0001202 {
            get {
                return ResourceManager.GetString("RES0001202", resourceCulture);
            }
        }

        internal static string RES0001203 {
            get {
                return ResourceManager.GetString("RES0001203", resourceCulture);
            }
        }

        internal static string RES0001204 {
            get {
                return ResourceManager.GetString("RES0001204", resourceCulture);
            }
        }

        internal static string RES0001205 {
            get {
                return ResourceManager.GetString("RES0001205", resourceCulture);
            }
        }

        internal static string RES0001206 {
            get {
                return ResourceManager.GetString("RES0001206", resourceCulture);
            }
        }

        internal static string RES0001207 {
            get {
                return ResourceManager.GetString("RES0001207", resourceCulture);
            }
        }

        internal static string RES0001212 {
            get {
                return ResourceManager.GetString("RES0001212", resourceCulture);
            }
        }

        internal static string RES0001220 {
            get {
                return ResourceManager.GetString("RES0001220", resourceCulture);
            }
        }

        internal static string RES0001221 {
            get {
                return ResourceManager.GetString("RES0001221", resourceCulture);
            }
        }

        internal static string RES0001222 {
            get {
                return ResourceManager.GetString("RES0001222", resourceCulture);
            }
        }

        internal static string RES0001223 {
            get {
                return ResourceManager.GetString("RES0001223", resourceCulture);
            }
        }

        internal static string RES0001224 {
            get {
                return ResourceManager.GetString("RES0001224", resourceCulture);
            }
        }

        internal static string RES0001301 {
            get {
                return ResourceManager.GetString("RES0001301", resourceCulture);
            }
        }

        internal static string RES0001302 {
            get {
                return ResourceManager.GetString("RES0001302", resourceCulture);
            }
        }

        internal static string RES0001303 {
            get {
                return ResourceManager.GetString("RES0001303", resourceCulture);
            }
        }

        internal static string RES0001304 {
            get {
                return ResourceManager.GetString("RES0001304", resourceCulture);
            }
        }

        internal static string RES0001305 {
            get {
                return ResourceManager.GetString("RES0001305", resourceCulture);
            }
        }

        internal static string RES0001306 {
            get {
                return ResourceManager.GetString("RES0001306", resourceCulture);
            }
        }

        internal static string RES0001307 {
            get {
                return ResourceManager.GetString("RES0001307", resourceCulture);
            }
        }

        internal static string RES0001308 {
            get {
                return ResourceManager.GetString("RES0001308", resourceCulture);
            }
        }

        internal static string RES0001309 {
            get {
                return ResourceManager.GetString("RES0001309", resourceCulture);
            }
        }

        internal static string RES0001310 {
            get {
                return ResourceManager.GetString("RES0001310", resourceCulture);
            }
        }

        internal static string RES0001311 {
            get {
                return ResourceManager.GetString("RES0001311", resourceCulture);
            }
        }

        internal static string RES0001312 {
            get {
                return ResourceManager.GetString("RES0001312", resourceCulture);
            }
        }

        internal static string RES0001313 {
            get {
                return ResourceManager.GetString("RES0001313", resourceCulture);
            }
        }

        internal static string RES0001314 {
            get {
                return ResourceManager.GetString("RES0001314", resourceCulture);
            }
        }

        internal static string RES0001315 {
            get {
                return ResourceManager.GetString("RES0001315", resourceCulture);
            }
        }

        internal static string RES0001316 {
            get {
                return ResourceManager.GetString("RES0001316", resourceCulture);
            }
        }

        internal static string RES0001331 {
            get {
                return ResourceManager.GetString("RES0001331", resourceCulture);
            }
        }

        internal static string RES0001401 {
            get {
                return ResourceManager.GetString("RES0001401", resourceCulture);
            }
        }

        internal static string RES0001402 {
            get {
                return ResourceManager.GetString("RES0001402", resourceCulture);
            }
        }

        internal static string RES0001403 {
            get {
                return ResourceManager.GetString("RES0001403", resourceCulture);
            }
        }

        internal static string RES0001404 {
            get {
                return ResourceManager.GetString("RES0001404", resourceCulture);
            }
        }

        internal static string RES0001405 {
            get {
                return ResourceManager.GetString("RES0001405", resourceCulture);
            }
        }

        internal static string RES0001406 {
            get {
                return ResourceManager.GetString("RES0001406", resourceCulture);
            }
        }

        internal static string RES0001407 {
            get {
                return ResourceManager.GetString("RES0001407", resourceCulture);
            }
        }

        internal static string RES0001408 {
            get {
                return ResourceManager.GetString("RES0001408", resourceCulture);
            }
        }

        internal static string RES0001409 {
            get {
                return ResourceManager.GetString("RES0001409", resourceCulture);
            }
        }

        internal static string RES0001410 {
            get {
                return ResourceManager.GetString("RES0001410", resourceCulture);
            }
        }

        internal static string RES0001411 {
            get {
                return ResourceManager.GetString("RES0001411", resourceCulture);
            }
        }

        internal static string RES0001412 {
            get {
                return ResourceManager.GetString("RES0001412", resourceCulture);
            }
        }

        internal static string RES0001413 {
            get {
                return ResourceManager.GetString("RES0001413", resourceCulture);
            }
        }

        internal static string RES0001414 {
            get {
                return ResourceManager.GetString("RES0001414", resourceCulture);
            }
        }

        internal static string RES0001415 {
            get {
                return ResourceManager.GetString("RES0001415", resourceCulture);
            }
        }

        internal static string RES0001416 {
            get {
                return ResourceManager.GetString("RES0001416", resourceCulture);
            }
        }

        internal static string RES0001420 {
            get {
                return ResourceManager.GetString("RES0001420", resourceCulture);
            }
        }

        internal static string RES0001421 {
            get {
                return ResourceManager.GetString("RES0001421", resourceCulture);
            }
        }

        internal static string RES0001430 {
            get {
                return ResourceManager.GetString("RES0001430", resourceCulture);
            }
        }

        internal static string RES0001431 {
            get {
                return ResourceManager.GetString("RES0001431", resourceCulture);
            }
        }

        internal static string RES0001501 {
            get {
                return ResourceManager.GetString("RES0001501", resourceCulture);
            }
        }

        internal static string RES0001502 {
            get {
                return ResourceManager.GetString("RES0001502", resourceCulture);
            }
        }

        internal static string RES0001503 {
            get {
                return ResourceManager.GetString("RES0001503", resourceCulture);
            }
        }

        internal static string RES0001504 {
            get {
                return ResourceManager.GetString("RES0001504", resourceCulture);
            }
        }

        internal static string RES0001505 {
            get {
                return ResourceManager.GetString("RES0001505", resourceCulture);
            }
        }

        internal static string RES0001506 {
            get {
                return ResourceManager.GetString("RES0001506", resourceCulture);
            }
        }

        internal static string RES0001520 {
            get {
                return ResourceManager.GetString("RES0001520", resourceCulture);
            }
        }

        internal static string RES0001521 {
            get {
                return ResourceManager.GetString("RES0001521", resourceCulture);
            }
        }

        internal static string RES0001522 {
            get {
                return ResourceManager.GetString("RES0001522", resourceCulture);
            }
        }

        internal static string RES0001523 {
            get {
                return ResourceManager.GetString("RES0001523", resourceCulture);
            }
        }

        internal static string RES0001524 {
            get {
                return ResourceManager.GetString("RES0001524", resourceCulture);
            }
        }

        internal static string RES0001525 {
            get {
                return ResourceManager.GetString("RES0001525", resourceCulture);
            }
        }

        internal static string RES0001526 {
            get {
                return ResourceManager.GetString("RES0001526", resourceCulture);
            }
        }

        internal static string RES0001527 {
            get {
                return ResourceManager.GetString("RES0001527", resourceCulture);
            }
        }

        internal static string RES0001528 {
            get {
                return ResourceManager.GetString("RES0001528", resourceCulture);
            }
        }

        internal static string RES0001601 {
            get {
                return ResourceManager.GetString("RES0001601", resourceCulture);
            }
        }

        internal static string RES0001602 {
            get {
                return ResourceManager.GetString("RES0001602", resourceCulture);
            }
        }

        internal static string RES0001603 {
            get {
                return ResourceManager.GetString("RES0001603", resourceCulture);
            }
        }
    }
}
