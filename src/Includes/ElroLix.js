// Shared by the pages: the grid/XML switch (aSwitch) and the Load links (aLoad).

// Shows the saved XML (SavedXML.aspx in Iframe1) in place of the grid, or the grid again.
function switchView(savedXml) {
    var grid = document.getElementById("divGrid"), frame = document.getElementById("Iframe1");
    var toXml = frame.style.display == "none";
    if (toXml) frame.src = savedXml + "?t=" + new Date().getTime();
    frame.style.display = toXml ? "" : "none";
    grid.style.display = toXml ? "none" : "";
    document.getElementById("aSwitch").innerHTML = toXml ? "Show grid" : "Show XML";
    return false;
}

// Asks a Controls page for an item's XML and fills the form with it. query: pairs of query string
// name and the id of the text box that holds the value. Each element of the answer fills the
// control "tb", "chk", "sel", "cmb" or "r" + its name, or the id that map gives for that name.
function loadXml(page, query, map) {
    var url = page + "?", i;
    for (i = 0; i < query.length; i += 2)
        url += (i ? "&" : "") + query[i] + "=" + encodeURIComponent(document.getElementById(query[i + 1]).value);
    var req = new XMLHttpRequest();
    req.open("GET", url, false);
    req.send(null);
    var doc = req.responseXML, label = document.getElementById("lblError");
    if (!doc || !doc.documentElement || doc.getElementsByTagName("parsererror").length) {
        if (label) { label.innerHTML = ""; label.appendChild(document.createTextNode(req.responseText)); label.style.color = "red"; label.style.display = ""; }
        else alert(req.responseText);
        return false;
    }
    var nodes = doc.documentElement.getElementsByTagName("*");
    for (i = 0; i < nodes.length; i++) {
        var n = nodes[i];
        if (n.children.length) continue;
        var value = n.textContent, name = n.nodeName, ids = [map[name], "tb" + name, "chk" + name, "sel" + name, "cmb" + name, "r" + name];
        for (var j = 0; j < ids.length; j++) {
            if (ids[j] && setValue(ids[j], value)) break;
        }
    }
    return false;
}

function setValue(id, value) {
    var el = document.getElementById(id), i;
    if (el && el.type == "checkbox") el.checked = value.toLowerCase() == "true";
    else if (el && (el.tagName == "INPUT" || el.tagName == "TEXTAREA" || el.tagName == "SELECT")) el.value = value;
    else {
        var radios = document.getElementsByName(id);
        if (!radios.length) return false;
        for (i = 0; i < radios.length; i++) radios[i].checked = radios[i].value == value;
    }
    return true;
}
