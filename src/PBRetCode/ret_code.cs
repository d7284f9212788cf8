/*
 * Declares the protobuf-net enum ret_code. Each member carries a ProtoEnum attribute whose Name
 * and Value repeat the C# identifier and number. The codes run from -1 to 92, with 23 and 24 left
 * unused. ok is a second name for 0, so there are 93 identifiers for 92 distinct values.
 */
namespace PBRetCode
{
  /// <summary>
  /// The contract Name equals the C# type name, so the schema and the C# enum use the same
  /// identifier.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ret_code")]
  public enum ret_code
  {
    
    /// <summary>
    /// This is the only negative member. Protobuf writes a negative int32 enum value as a ten-byte
    /// varint, so this code takes more bytes on the wire than any other.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"er_system", Value=-1)]
    er_system = -1,
    
    /// <summary>
    /// Zero is default(ret_code) in C#, so a ret_code field or variable that was never assigned
    /// reads as er_none.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"er_none", Value=0)]
    er_none = 0,
    /// <summary>
    /// ok has the same value as er_none and has no ProtoEnum attribute of its own. Comparing a
    /// value against either name gives the same result. Enum.ToString on 0 may return either name,
    /// so code should compare values rather than strings.
    /// </summary>
    ok = 0,
    
    /// <summary>
    /// From here each member's attribute Value must stay equal to the number assigned to the
    /// member, so that the wire number and the C# number are the same.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"er_data", Value=1)]
    er_data = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_token", Value=2)]
    er_token = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_user", Value=3)]
    er_user = 3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_name", Value=4)]
    er_name = 4,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_infight", Value=5)]
    er_infight = 5,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_herolevel", Value=6)]
    er_herolevel = 6,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_shiplevel", Value=7)]
    er_shiplevel = 7,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_shipcount", Value=8)]
    er_shipcount = 8,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_shipnoexit", Value=9)]
    er_shipnoexit = 9,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_uping", Value=10)]
    er_uping = 10,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_upmaxlevel", Value=11)]
    er_upmaxlevel = 11,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_nouping", Value=12)]
    er_nouping = 12,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_has_cd", Value=13)]
    er_has_cd = 13,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_upgroupfull", Value=14)]
    er_upgroupfull = 14,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_noUpResource", Value=15)]
    er_noUpResource = 15,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_no_diamond", Value=16)]
    er_no_diamond = 16,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_airshiplevel", Value=17)]
    er_airshiplevel = 17,
    
    /// <summary>
    /// The four er_gun_ members take 18, 19, 20 and 21 in a row, so the range check 18 &lt;= code
    /// &lt;= 21 covers exactly these four.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"er_gun_no_exist", Value=18)]
    er_gun_no_exist = 18,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_gun_uping", Value=19)]
    er_gun_uping = 19,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_gun_on_ship", Value=20)]
    er_gun_on_ship = 20,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_gun_pos_on", Value=21)]
    er_gun_pos_on = 21,
    
    /// <summary>
    /// After 22 the numbering jumps to 25. Values 23 and 24 have no name, so a received 23 cast to
    /// ret_code matches no case label and goes to a switch's default branch.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"er_plane_no_exits", Value=22)]
    er_plane_no_exits = 22,
    
    /// <summary>
    /// From 25 the numbering is contiguous up to 92, the last member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"er_hangar_is_full", Value=25)]
    er_hangar_is_full = 25,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_noprocuding", Value=26)]
    er_noprocuding = 26,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_select_procuding", Value=27)]
    er_select_procuding = 27,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_all_no_produce", Value=28)]
    er_all_no_produce = 28,
    
    /// <summary>
    /// The er_pilot_ members are 29 and 31, with er_hangar_no_exist at 30 between them, so a range
    /// 29..31 would also catch that hangar code.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"er_pilot_no_exist", Value=29)]
    er_pilot_no_exist = 29,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_hangar_no_exist", Value=30)]
    er_hangar_no_exist = 30,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_pilot_no_Battle", Value=31)]
    er_pilot_no_Battle = 31,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_no_exist_fmt", Value=32)]
    er_no_exist_fmt = 32,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_rship_down_battle", Value=33)]
    er_rship_down_battle = 33,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_airship_no_down", Value=34)]
    er_airship_no_down = 34,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_leader_no_enough", Value=35)]
    er_leader_no_enough = 35,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_type_noexist", Value=36)]
    er_type_noexist = 36,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_no_pvalue", Value=37)]
    er_no_pvalue = 37,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_res_is_full", Value=38)]
    er_res_is_full = 38,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_chat_too_long", Value=39)]
    er_chat_too_long = 39,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_some_guild", Value=40)]
    er_some_guild = 40,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_has_shut_up", Value=41)]
    er_has_shut_up = 41,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_userlevel", Value=42)]
    er_userlevel = 42,
    
    /// <summary>
    /// Values 43 to 45 are contiguous, and 44 and 45 are the two er_attachment-related names.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"er_mail_no_exits", Value=43)]
    er_mail_no_exits = 43,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_no_attachment", Value=44)]
    er_no_attachment = 44,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_attachment_have_receive", Value=45)]
    er_attachment_have_receive = 45,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_user_not_exist", Value=46)]
    er_user_not_exist = 46,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_no_fight_mail", Value=47)]
    er_no_fight_mail = 47,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_content_len", Value=48)]
    er_content_len = 48,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_cannt_send_guild_mail", Value=49)]
    er_cannt_send_guild_mail = 49,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_no_guild", Value=50)]
    er_no_guild = 50,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_share_time_over", Value=51)]
    er_share_time_over = 51,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_no_help_link", Value=52)]
    er_no_help_link = 52,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_help_max", Value=53)]
    er_help_max = 53,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_already_help", Value=54)]
    er_already_help = 54,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_task_awards_not_exist", Value=55)]
    er_task_awards_not_exist = 55,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_dirtyword", Value=56)]
    er_dirtyword = 56,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_item", Value=57)]
    er_item = 57,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_fire", Value=58)]
    er_fire = 58,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_login_forbiden", Value=59)]
    er_login_forbiden = 59,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_distance", Value=60)]
    er_distance = 60,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_fighting", Value=61)]
    er_fighting = 61,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_notarget", Value=62)]
    er_notarget = 62,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_recovery", Value=63)]
    er_recovery = 63,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_producte", Value=64)]
    er_producte = 64,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_maxisland", Value=65)]
    er_maxisland = 65,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_has_get", Value=66)]
    er_has_get = 66,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_hangarfire", Value=67)]
    er_hangarfire = 67,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_newplayer", Value=68)]
    er_newplayer = 68,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_name_exist", Value=69)]
    er_name_exist = 69,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_join_max", Value=70)]
    er_join_max = 70,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_member_max", Value=71)]
    er_member_max = 71,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_has_guild", Value=72)]
    er_has_guild = 72,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_title", Value=73)]
    er_title = 73,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_recruit_max", Value=74)]
    er_recruit_max = 74,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_kick_max", Value=75)]
    er_kick_max = 75,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_version", Value=76)]
    er_version = 76,
    
    /// <summary>
    /// Members containing fmt are spread over 32, 77, 79, 82, 84 and 86, so no single numeric range
    /// selects them all. Each one must be matched by name.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"er_fmtedit", Value=77)]
    er_fmtedit = 77,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_portfight", Value=78)]
    er_portfight = 78,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_no_fmtedit", Value=79)]
    er_no_fmtedit = 79,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_portclose", Value=80)]
    er_portclose = 80,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_fightcool", Value=81)]
    er_fightcool = 81,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_fmtfighting", Value=82)]
    er_fmtfighting = 82,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_portprotect", Value=83)]
    er_portprotect = 83,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_fmtdead", Value=84)]
    er_fmtdead = 84,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_ports_max", Value=85)]
    er_ports_max = 85,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_fmtresult", Value=86)]
    er_fmtresult = 86,
    
    /// <summary>
    /// The er_rewardcode members take 87 to 90 in a row, so 87 &lt;= code &lt;= 90 covers exactly
    /// these four.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"er_rewardcode", Value=87)]
    er_rewardcode = 87,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_rewardcode_geted", Value=88)]
    er_rewardcode_geted = 88,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_rewardcode_lose", Value=89)]
    er_rewardcode_lose = 89,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_rewardcode_mygeted", Value=90)]
    er_rewardcode_mygeted = 90,
    
    /// <summary>
    /// The er_ipa_ members are 91 and 92. er_ipa_timeOut at 92 is the highest value and has no
    /// trailing comma, so a new code would take 93 and needs a comma added after er_ipa_timeOut.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"er_ipa_orderexist", Value=91)]
    er_ipa_orderexist = 91,
    
    [global::ProtoBuf.ProtoEnum(Name=@"er_ipa_timeOut", Value=92)]
    er_ipa_timeOut = 92
  }
  
}
