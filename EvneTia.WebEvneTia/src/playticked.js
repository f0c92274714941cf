// Opens the player (Musiclist.aspx) with the songs ticked in the check boxes named MusicId.
function PlayTicked(){var ids="";var b=document.getElementsByName("MusicId");
for(var i=0;i<b.length;i++)if(b[i].checked)ids+=","+b[i].value;
if(ids=="")alert("请至少选择一首歌曲！");else window.open("/Musiclist.aspx?MusicPls="+ids);return false;}
