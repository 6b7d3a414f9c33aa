// Stand-in for the Google Maps JavaScript API, which can't be had here: only the google.maps members that
// map.aspx's initialize() calls. A marker is a labelled element inside the map div, placed by its distance from
// the map's centre at the map's zoom; a click on it shows the info window's content beside it.
var google = { maps: {
    Map: function (div, options) {
        this.div = div;
        this.center = options.center;
        this.scale = 256 * Math.pow(2, options.zoom) / 360;
        div.style.position = "relative";
        div.style.overflow = "hidden";
        div.style.background = "#e5e3df";
    },
    Marker: function (options) {
        var map = options.map, element = document.createElement("div");
        element.className = "marker";
        element.textContent = options.title;
        element.title = options.title;
        element.style.position = "absolute";
        element.style.cursor = "pointer";
        element.style.left = (map.div.clientWidth / 2 + (options.position.lng - map.center.lng) * map.scale) + "px";
        element.style.top = (map.div.clientHeight / 2 - (options.position.lat - map.center.lat) * map.scale) + "px";
        map.div.appendChild(element);
        this.element = element;
        this.addListener = function (name, handler) { element.addEventListener(name, handler); };
    },
    InfoWindow: function () {
        var element = document.createElement("div");
        element.className = "info-window";
        element.style.background = "white";
        this.setContent = function (content) { element.innerHTML = content; };
        this.open = function (map, marker) { marker.element.appendChild(element); };
    }
} };
