/*
 * Stand-in for the j360 jQuery plugin, which no registry serves here. Written from its one
 * caller, the page that GenerateScripts writes: jQuery('#<product>').j360() on a div that holds
 * one img per frame. It shows one frame at a time and turns through them in order as the mouse
 * is dragged across the div, both ways, wrapping from the last frame to the first.
 */
(function ($) {
    $.fn.j360 = function () {
        return this.each(function () {
            var view = $(this);
            var frames = view.children('img');
            var current = 0;
            var dragX = null;

            frames.hide().first().show();
            view.css('cursor', 'ew-resize');

            view.on('mousedown', function (e) {
                dragX = e.pageX;
                e.preventDefault();
            });
            $(document).on('mouseup', function () {
                dragX = null;
            });
            $(document).on('mousemove', function (e) {
                if (dragX === null || frames.length === 0) {
                    return;
                }
                // A drag across the whole div turns the product once.
                var step = Math.max(1, view.width() / frames.length);
                var turned = Math.trunc((e.pageX - dragX) / step);
                if (turned !== 0) {
                    frames.eq(current).hide();
                    current = ((current + turned) % frames.length + frames.length) % frames.length;
                    frames.eq(current).show();
                    dragX += turned * step;
                }
            });
        });
    };
})(jQuery);
